using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using ClientCommon;
using Protocols;

namespace GameCore
{
  /// <summary>
  /// 命令基类
  /// </summary>
  public abstract partial class DelayedAction
  {
    /// <summary>
    /// 命令结束回调的类型
    /// </summary>
    public delegate void CompletionCallback(object userData0, object userData1);
    /// <summary>
    /// 命令结束的回调
    /// </summary>
    private CompletionCallback userDataCallback;

    /// <summary>
    /// 回调传递的第一个参数
    /// </summary>
    private object userData0;

    /// <summary>
    /// 回调传递的第二个参数
    /// </summary>
    private object userData1;
    #region virtual
    /// <summary>
    /// 执行命令
    /// </summary>
    public abstract bool Execute();

    /// <summary>
    /// 虚函数，获取命令名称
    /// </summary>
    /// <value>命令名称</value>
    public virtual string Description
    {
      // GetType() gives the runtime type, so every subclass reports its own namespace-qualified
      // name without overriding this. For example, a DelayTimeAction reports
      // "GameCore.DelayTimeAction".
      get { return GetType().ToString(); }
    }
    #endregion
    /// <summary>
    /// 构造函数，构造命令
    /// </summary>
    /// <param name="callback0">命令结束的回调</param>
    /// <param name="callback1">回调传递的第一个参数</param>
    /// <param name="callback2">回调传递的第二个参数</param>
    public DelayedAction(CompletionCallback callback0, object callback1, object callback2)
    {
      // The callback and both user-data objects are stored as given. Nothing here rejects a null
      // callback.
      userDataCallback = callback0;
      userData0 = callback1;
      userData1 = callback2;
    }
  }

  /// <summary>
  /// 延时命令
  /// </summary>
  public sealed partial class DelayTimeAction : DelayedAction
  {
    /// <summary>
    /// 已经过的时间
    /// </summary>
    private float delayTimeCurrent;

    /// <summary>
    /// 延时时间
    /// </summary>
    private float delayTime;

    /// <summary>
    /// 构造延时命令
    /// </summary>
    /// <param name="delayTime">延时的时间</param>
    /// <param name="callback0">延时结束的回调</param>
    /// <param name="callback1">回调的参数1</param>
    /// <param name="callback2">回调的参数2</param>
    public DelayTimeAction(float delayTime, CompletionCallback callback0, object callback1, object callback2) : base(callback0, callback1, callback2)
    {
      // Elapsed time starts at zero. delayTime is not range-checked, so zero or negative values
      // are accepted here.
      this.delayTimeCurrent = 0.0f;
      this.delayTime = delayTime;
    }

    /// <summary>
    /// 获取命令名称
    /// </summary>
    /// <value>命令名称</value>
    public override string Description
    {
      // base.GetType() still returns the runtime type. A 1.5 second delay gives
      // "GameCore.DelayTimeAction delayTime 1.5". float.ToString() follows the current culture, so
      // some locales print "1,5".
      get { return base.GetType().ToString() + " delayTime " + delayTime.ToString(); }
    }
  }

  /// <summary>
  /// 游戏对象命令
  /// </summary>
  public sealed partial class GameObjectAction : DelayedAction
  {
    /// <summary>
    /// 目标游戏对象
    /// </summary>
    private GameObject targetObject;

    /// <summary>
    /// 构造游戏对象命令
    /// </summary>
    /// <param name="targetObject">目标游戏对象</param>
    /// <param name="callback0">结束的回调</param>
    /// <param name="callback1">回调的参数1</param>
    /// <param name="callback2">回调的参数2</param>
    public GameObjectAction(GameObject targetObject, CompletionCallback callback0, object callback1, object callback2) : base(callback0, callback1, callback2)
    {
      this.targetObject = targetObject;
    }
  }

  /// <summary>
  /// 特效播放命令
  /// </summary>
  public sealed partial class FXAction : DelayedAction
  {
    /// <summary>
    /// 播放的特效
    /// </summary>
    private FXController fx;

    /// <summary>
    /// 判断特效是否脚本生成的
    /// </summary>
    private bool mIsScriptCreate;

    /// <summary>
    /// 构造播放特效命令
    /// </summary>
    /// <param name="fx">特效</param>
    /// <param name="callback0">特效结束的回调</param>
    /// <param name="callback1">回调的参数1</param>
    /// <param name="callback2">回调的参数2</param>
    public FXAction(FXController fx, CompletionCallback callback0, object callback1, object callback2) : base(callback0, callback1, callback2)
    {
      this.fx = fx;
      // The finish hook is registered during construction, so the effect must exist before the
      // action is built. Each new FXAction on the same effect adds another callback.
      fx.AddFinishCallback(OnFXFinished, null);
    }
  }

  /// <summary>
  /// 播放曲线命令
  /// </summary>
  public sealed partial class AnimCurveAction : DelayedAction
  {
    /// <summary>
    /// 判断动画曲线是否结束
    /// </summary>
    private bool finish;

    /// <summary>
    /// 播放动画曲线
    /// </summary>
    private AnimCurve animCurve;

    /// <summary>
    /// 构造播放动画曲线命令
    /// </summary>
    /// <param name="curve">动画曲线</param>
    /// <param name="callback0">动画曲线结束的回调</param>
    /// <param name="callback1">回调的参数1</param>
    /// <param name="callback2">回调的参数2</param>
    public AnimCurveAction(AnimCurve curve, CompletionCallback callback0, object callback1, object callback2) : base(callback0, callback1, callback2)
    {
      this.animCurve = curve;
      this.finish = false;
      // The curve is subscribed here, and the finish flag is cleared on the line before. Each new
      // AnimCurveAction on the same curve adds another finish callback.
      curve.AddFinishCallback(OnCurveFinished, null);
    }
  }

  /// <summary>
  /// 角色命令
  /// </summary>
  public sealed partial class RoleAction : DelayedAction
  {
    /// <summary>
    /// 角色
    /// </summary>
    private BattleRole battleRole;

    /// <summary>
    /// 构造角色命令
    /// </summary>
    /// <param name="battleRole">角色</param>
    /// <param name="callback0">命令结束的回调</param>
    /// <param name="callback1">回调的参数1</param>
    /// <param name="callback2">回调的参数2</param>
    public RoleAction(BattleRole battleRole, CompletionCallback callback0, object callback1, object callback2) : base(callback0, callback1, callback2)
    {
      this.battleRole = battleRole;
    }
  }

  /// <summary>
  /// 执行命令的包装类
  /// </summary>
  public sealed class ActionHolder
  {
    /// <summary>
    /// 运行的指令
    /// </summary>
    private DelayedAction command;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="command">运行的指令</param>
    public ActionHolder(DelayedAction command)
    {
      this.command = command;
    }
  }

  /// <summary>
  /// Boss战斗的上下文
  /// </summary>
  public sealed partial class BossBattleContext
  {
    /// <summary>
    /// 战斗阶段
    /// </summary>
    public enum BattleStage
    {
      /// <summary>
      /// The values are written out explicitly so that reordering the members does not change their
      /// numbers. The default value 0 means a new context starts at Idle.
      /// </summary>
      Idle = 0,
      Prepare = 1,
      Attack = 2,
      Hit = 3,
      Defend = 4,
      Finish = 5,
    }

    private BattleRole attacker;
    private BattleRole defender;
    private BattleRole challenger;
    private GameState_ViewBossBattle.ChallengeData battleResult;
    private GameState_ViewBossBattle.ViewBossBattleData setup;
    private BattleStage phase;
    private bool isReady;
    private bool isComplete;
    /// <summary>
    /// These lists are created inline, so they are never null, even before anything is added.
    /// </summary>
    private List<BattleRole> roles = new List<BattleRole>();
    private List<BattleEvent> battleEvents = new List<BattleEvent>();

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="setup">战斗数据</param>
    public BossBattleContext(GameState_ViewBossBattle.ViewBossBattleData setup)
    {
      // Only setup is supplied. attacker, defender, challenger and battleResult start null, phase
      // starts at Idle, and isReady and isComplete start false.
      this.setup = setup;
    }

    public BattleRole Attacker
    {
      get { return attacker; }
    }

    public BattleRole Defender
    {
      get { return defender; }
    }

    public BattleRole Challenger
    {
      get { return challenger; }
    }

    public GameState_ViewBossBattle.ChallengeData BattleResult
    {
      get { return battleResult; }
    }

    public GameState_ViewBossBattle.ViewBossBattleData Setup
    {
      get { return setup; }
    }

    /// <summary>
    /// The setters for all of these are private, so only code inside this class can change the
    /// stage or the ready and complete flags.
    /// </summary>
    public BattleStage Phase
    {
      get { return phase; }
    }

    public bool IsReady
    {
      get { return isReady; }
    }

    public bool IsComplete
    {
      get { return isComplete; }
    }
  }
}
