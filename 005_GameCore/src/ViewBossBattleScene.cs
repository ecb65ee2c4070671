using UnityEngine;
using WeldaNix;
using Object = UnityEngine.Object;

/// <summary>
///     ViewBossBattle场景的Scene类
/// </summary>
public class ViewBossBattleScene : MonoBehaviour
{
  /// <summary>
  ///     锁定Boss主角的位置
  /// </summary>
  public Transform bossPos;

  /// <summary>
  ///     玩家主角的位置
  /// </summary>
  public Transform mePos;

  /// <summary>
  ///     挑战者1的位置
  /// </summary>
  public Transform challengerPos1;

  /// <summary>
  ///     挑战者2的位置
  /// </summary>
  public Transform challengerPos2;

  /// <summary>
  ///     开场攻击玩家主角的位置
  /// </summary>
  public Transform attackPos;

  /// <summary>
  ///     开场摄像机观察主角的位置
  /// </summary>
  public Transform lookAtPos;

  /// <summary>
  ///     机位摄像机与目标距离
  /// </summary>
  public float cameraNormalDistance;

  /// <summary>
  ///     战斗摄像机与目标距离
  /// </summary>
  public float cameraCombatDistance;

  /// <summary>
  ///     更新摄像机时，距离插值的总时间
  /// </summary>
   public float cameraInterpolateDuration = 0.2f;

  /// <summary>
  ///     场景的摄像机
  /// </summary>
  public Camera sceneCamera;

  private static ViewBossBattleScene instance;
  
  /// <summary>
  /// Finds the scene object named "ViewBossBattleSceneData" on first use and caches its component.
  /// If no such object is active, GameObject.Find returns null and the next line throws.
  /// </summary>
  public static ViewBossBattleScene Instance()
  {
    // Unity's == treats a destroyed component as null, so after the scene reloads the lookup runs
    // again instead of returning a dead reference.
    if(instance == null)
    {
      GameObject go = GameObject.Find("ViewBossBattleSceneData");
      instance = go.GetComponent<ViewBossBattleScene>();
    }
    return instance;
  }
}
