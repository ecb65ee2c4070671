using System.Collections.Generic;

namespace GameCore
{
    public sealed partial class BossBattleContext
    {
        private const float PrepareTime = 1f;
        private const float StageTime = 0.5f;

        /// <summary>
        /// The running actions, executed in order, one at a time.
        /// </summary>
        private readonly List<DelayedAction> actions = new List<DelayedAction>();
        private float bossHP;

        /// <summary>
        /// Starts the battle: prepares for a while, then waits for challenges.
        /// </summary>
        public void InitBattle()
        {
            actions.Clear();
            bossHP = setup.MaxHP;
            phase = BattleStage.Prepare;
            isReady = true;
            isComplete = true;
            actions.Add(new DelayTimeAction(PrepareTime, OnStageEnd, BattleStage.Finish, null));
        }

        /// <summary>
        /// Runs the current action; a finished action gives way to the next one.
        /// </summary>
        public void UpdateByGameState()
        {
            if (actions.Count > 0 && actions[0].Execute())
                actions.RemoveAt(0);
        }

        public bool IsPlaying()
        {
            return phase != BattleStage.Idle;
        }

        public void SetBossHP(float hp)
        {
            bossHP = hp;
        }

        /// <summary>
        /// Plays one challenge: attack, hit and defend, each for a stage time, then finish.
        /// </summary>
        public void PlayChallageAction(GameState_ViewBossBattle.ChallengeData challenge)
        {
            battleResult = challenge;
            isComplete = false;
            phase = BattleStage.Attack;
            actions.Add(new DelayTimeAction(StageTime, OnStageEnd, BattleStage.Hit, null));
            actions.Add(new DelayTimeAction(StageTime, OnStageEnd, BattleStage.Defend, null));
            actions.Add(new DelayTimeAction(StageTime, OnStageEnd, BattleStage.Finish, null));
        }

        /// <summary>
        /// Takes the boss's full HP again from the battle data.
        /// </summary>
        public void UpdateCurrentBattleData()
        {
            bossHP = setup.MaxHP;
        }

        private void OnStageEnd(object nextStage, object unused)
        {
            phase = (BattleStage)nextStage;
            if (phase == BattleStage.Finish)
            {
                isReady = false;
                isComplete = true;
            }
        }
    }
}
