/*
 * Sends the chosen guess type for the PVE guessing game and lets GamingDataManager.TakeReply judge
 * the reply. When that yields gaming data, both the transcript's battle view and the guess dialog
 * are updated from it.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Plays the hand (PVE_GuessType) in the PVE guessing game.
    /// </summary>
    public class SelectGuessCommand : RequestBase
    {
        private int guessType;

        public SelectGuessCommand(int guessType)
            : base(0)
        {
            this.guessType = guessType;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingGuessChooseReq { guessType = guessType };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingGuessChooseRes res = (Protocol.GC_PVEGamingGuessChooseRes)message;
            PVE_GamingData data = SysLocalDataBase.LocalDataBase.GamingDataManager.TakeReply(res.result, res.errMsg, res.gamingData);
            // A null result from TakeReply ends the handling here; both modules are fetched
            // without checking whether they are shown.
            if (data != null)
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlPVETranscript>().RefreshBattleView(data);
                SysUIEnv.UIManager.GetUIModule<UIDlgPVEGuess>().ShowGuessResult(data);
            }
        }
    }
}
