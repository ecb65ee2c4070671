using UnityEngine;
using System;

namespace GameCore
{
  /// <summary>
  /// 常量定义的类
  /// </summary>
  public static class ColorTags
  {
    #region 游戏资源路径
    /// <summary>
    /// 资源目录
    /// </summary>
    public const string ObjectsFolder = "objects";
    
    /// <summary>
    /// 角色资源目录
    /// </summary>
    public const string CharacterFolder = "objects/character";
    /// <summary>
    /// 粒子资源目录
    /// </summary>
    public const string ParticleFolder = "objects/particle";
    /// <summary>
    /// UI资源目录
    /// </summary>
    public const string UIFolder = "objects/ui";
    /// <summary>
    /// Common文件夹
    /// </summary>
    public const string UICommonFolder = "objects/ui/common";
    /// <summary>
    /// UI文件夹下的Common文件夹
    /// </summary>
    public const string CommonUIFolder = "objects/ui/common";
    /// <summary>
    /// Other文件夹
    /// </summary>
    public const string OtherFolder = "objects/Other";
    /// <summary>
    /// 音乐资源目录
    /// </summary>
    public const string MusicFolder = "audio/music";
    /// <summary>
    /// 音效资源目录
    /// </summary>
    public const string SoundFolder = "audio/sound";
    /// <summary>
    /// 文本资源目录
    /// </summary>
    public const string TextsFolder = "texts";
    /// <summary>
    /// 配置资源目录
    /// </summary>
    public const string ConfigsFolder = "texts/configs";
    /// <summary>
    /// 本地资源目录
    /// </summary>
    public const string LocalDataFolder = "texts/localdata";
    /// <summary>
    /// 帮派建筑资源目录
    /// </summary>
    public const string GuildBuildingFolder = "objects/GuildBuilding";

    /// <summary>
    /// 图集资源目录
    /// </summary>
    public const string AssetKey = "Asset";
    #endregion

    #region 本地化资源路径
    /// <summary>
    /// 服务器错误目录
    /// </summary>
    public const string ServerErrorKey = "ServerError";
    /// <summary>
    /// 界面中文本目录
    /// </summary>
    public const string UIKey = "UI";
    /// <summary>
    /// NPC
    /// </summary>
    public const string NpcKey = "NPC";
    /// <summary>
    /// 指引文本目录
    /// </summary>
    public const string GuideKey = "Guide";
    /// <summary>
    /// 图集描述目录
    /// </summary>
    public const string AssetDescKey = "AssetDesc";
    /// <summary>
    /// 加载界面的Tips目录
    /// </summary>
    public const string LoadingTipsKey = "LoadingTips";
    #endregion

    #region 游戏配置路径
    /// <summary>
    /// 是否保存过数据
    /// </summary>
    public const string HasSaveDataKey = "HasSaveData";
    
    /// <summary>
    /// 音乐音量大小
    /// </summary>
    public const string MusicVolumeKey = "MusicVolume";
    /// <summary>
    /// 音效音量大小
    /// </summary>
    public const string SoundVolumeKey = "SoundVolume";
    /// <summary>
    /// 视频质量
    /// </summary>
    public const string VideoQualityKey = "vdoQuality";
    /// <summary>
    /// 是否播放音乐
    /// </summary>
    public const string MusicSwitchKey = "MusicSwitch";
    /// <summary>
    /// 是否播放音效
    /// </summary>
    public const string SoundSwitchKey = "SoundSwitch";
    /// <summary>
    /// 是否快速登录
    /// </summary>
    public const string QuickLoginKey = "QuickLogin";
    /// <summary>
    /// 上次登录账户
    /// </summary>
    public const string AccountKey = "Account";
    /// <summary>
    ///  上次帐号密码长度
    /// </summary>
    public const string PasswordLengthKey = "PasswordLength";
    /// <summary>
    /// 上次登录密码
    /// </summary>
    public const string PasswordKey = "Password";
    /// <summary>
    ///  上次帐号密码是否加密
    /// </summary>
    public const string IsPasswordEncryptedKey = "IsPasswordEncrypted";
    /// <summary>
    /// 账号是否登录过
    /// </summary>
    public const string HasAccountLoggedInKey = "HasAccountLogined";
    /// <summary>
    /// 教程ID
    /// </summary>
    public const string TutorialKey = "Tutorial";
    /// <summary>
    /// 本地存放的远程图标key
    /// </summary>
    public const string RemoteIconKey = "RemoteIcon";
    /// <summary>
    /// 游戏配置版本
    /// </summary>
    public const string GameConfigVersionKey = "GameConfigVersion";
    /// <summary>
    /// campaign中的战斗已经完成
    /// </summary>
    public const string CampaignCombatFinishKey = "CampaignCombatFinish";
    /// <summary>
    /// 快速装备提示
    /// </summary>
    public const string QuickEquipHintKey = "QuickEquipHint";
    #endregion

    #region Objects
    /// <summary>
    /// 左脚骨骼
    /// </summary>
    public const string LeftFootBone = "Bip01 L Foot";
    /// <summary>
    /// 右脚骨骼
    /// </summary>
    public const string RightFootBone = "Bip01 R Foot";

    /// <summary>
    /// 左手武器点
    /// </summary>
    public const string LeftWeaponMarker = "marker_weaponL";
    /// <summary>
    /// 右手武器点
    /// </summary>
    public const string RightWeaponMarker = "marker_weaponR";

    /// <summary>
    /// 左侧C挂点
    /// </summary>
    public const string LeftCMarker = "Marker_C_L";
    /// <summary>
    /// 右侧C挂点
    /// </summary>
    public const string RightCMarker = "Marker_C_R";

    /// <summary>
    /// 近距离
    /// </summary>
    public const float NearDistance = 3f;
    /// <summary>
    /// 远距离
    /// </summary>
    public const float FarDistance = 8f;

    /// <summary>
    /// 角色阴影资源目录
    /// </summary>
    public const string ShadowPlayerPath = "objects/Other/shadow_Player";

    /// <summary>
    /// 阴影偏移
    /// </summary>
    public const float ShadowOffset = 2.7f;

    /// <summary>
    /// 克隆
    /// </summary>
    public const string CloneCurrentWeaponName = "CloneCurrentWeapon";

    /// <summary>
    /// UIFxHurt_HPTotalDown_Opponent, 对方总兵力下调
    /// </summary>
    public const string HpTotalDownOpponentEffect = "UIFxHurt_HPTotalDown_Opponent";
    /// <summary>
    /// UIFxHurt_HPTotalDown_Sponsor, 我方总兵力下调
    /// </summary>
    public const string HpTotalDownSponsorEffect = "UIFxHurt_HPTotalDown_Sponsor";

    /// <summary>
    /// UIFxHurt_HPdown
    /// </summary>
    public const string HpDownEffect = "UIFxHurt_HPdown";

    /// <summary>
    /// UIFxAvatarBattleBar
    /// </summary>
    public const string AvatarBattleBarEffect = "UIFxAvatarBattleBar";

    /// <summary>
    /// UIFxSkillStart
    /// </summary>
    public const string SkillStartEffect = "UIFxSkillStart";

    /// <summary>
    /// UIFxSuperSkillStart_s
    /// </summary>
    public const string SuperSkillStartSelfEffect = "UIFxSuperSkillStart_s";
    /// <summary>
    /// UIFxSuperSkillStart_o
    /// </summary>
    public const string SuperSkillStartOpponentEffect = "UIFxSuperSkillStart_o";


    /// <summary>
    /// UIFxHurt_HPup
    /// </summary>
    public const string HpUpEffect = "UIFxHurt_HPup";

    /// <summary>
    /// UIFxHurt_ShanBi
    /// </summary>
    public const string DodgeEffect = "UIFxHurt_ShanBi";

    /// <summary>
    /// UIFxHurt_BaoJi
    /// </summary>
    public const string CriticalEffect = "UIFxHurt_BaoJi";

    /// <summary>
    /// UILblBlock
    /// </summary>
    public const string BlockLabel = "UILblBlock";

    /// <summary>
    /// UILblSkillStart
    /// </summary>
    public const string SkillStartLabel = "UILblSkillStart";

    /// <summary>
    /// UIFxHurt_FanJi
    /// </summary>
    public const string CounterEffect = "UIFxHurt_FanJi";
    #endregion

    #region SortOrder
    /// <summary>
    /// These values are named after their numbers, so editing a value makes its name wrong; add a
    /// new constant instead. C# copies const values into every call site when it compiles, so code
    /// built against an old value keeps that value until it is rebuilt.
    /// </summary>
    public const int ZeroValue = 0;
    public const int TwoValue = 2;
    public const int EightValue = 8;
    public const int NineValue = 9;
    public const int TenValue = 10;
    public const int ElevenValue = 11;
    public const int TwelveValue = 12;
    public const int ThirteenValue = 13;
    public const int FourteenValue = 14;
    public const int FifteenValue = 15;
    public const int SixteenValue = 16;
    #endregion


    #region 贝塞尔点缩放配置文件路径及参数
    /// <summary>
    /// 贝塞尔点缩放配置文件路径
    /// </summary>
    public const string AnimationCurvePath = "objects/Other/AnimationCurve";
    /// <summary>
    /// 贝塞尔点缩放配置文件名字
    /// </summary>
    public const string FocusObjectAnimation = "FocusObjAnim";
    /// <summary>
    /// 贝塞尔点缩放动画时间
    /// </summary>
    public const float ShortDelay = 0.1f;
    #endregion

    #region 空名称
    /// <summary>
    /// These are const rather than references to string.Empty, so they can be used as default
    /// parameter values and switch labels.
    /// </summary>
    public const string EmptyName = "";
    public const string EmptyPath = "";
    #endregion

    #region 虚拟路径
    /// <summary>
    /// 输了
    /// </summary>
    public const string YouLoseName = "YouLose";
    /// <summary>
    /// 赢了
    /// </summary>
    public const string YouWinName = "YouWin";
    #endregion

    #region 游戏对象命名
    /// <summary>
    /// UIManager
    /// </summary>
    public const string UIManagerName = "UIManager";
    /// <summary>
    /// UICamera
    /// </summary>
    public const string UICameraName = "UICamera";
    /// <summary>
    /// UIContainer
    /// </summary>
    public const string UIContainerName = "UIContainer";
    /// <summary>
    /// UIFontManager
    /// </summary>
    public const string UIFontManagerName = "UIFontManager";
    /// <summary>
    /// PoolManager
    /// </summary>
    public const string PoolManagerName = "PoolManager";
    #endregion
    #region 资源定义

    /// <summary>
    /// 遮罩
    /// </summary>
    public const string UIScreenMaskPath = "objects/ui/Common/UIScreenMask";
    /// <summary>
    /// 待机动画
    /// </summary>
    public const string IdleAnimation01 = "Idle_01";
    /// <summary>
    /// 待机动画
    /// </summary>
    public const string IdleAnimationAlt = "Idle_01";
    /// <summary>
    /// 江湖
    /// </summary>
    public const string JiangHuParticle = "p_JiangHU";
    /// <summary>
    /// 酒馆
    /// </summary>
    public const string JiuGuanEffect = "UIFX_JiuGuan";
    /// <summary>
    /// 图标特效
    /// </summary>
    public const string IconAliveEffect = "UIFX_IconAlive";
    /// <summary>
    /// 副本解锁
    /// </summary>
    public const string FuBenUnlockParticle = "p_FuBenJieSuo";
    /// <summary>
    /// 副本新开
    /// </summary>
    public const string FuBenNewParticle = "p_FuBenNew";
    /// <summary>
    /// 教程箭头特效
    /// </summary>
    public const string GuidePointEffect = "UIFxGuidePoint";
    /// <summary>
    /// pve教程箭头特效
    /// </summary>
    public const string PveTutorialEffect = "UIFx_PveTutorial";
    /// <summary>
    /// 经脉为空的特效
    /// </summary>
    public const string JingMaiEmptyEffect = "UIFX_JingMaiEmpty";
    /// <summary>
    /// 助威开启
    /// </summary>
    public const string ZhuWeiKaiQiEffect = "UIFX_ZhuWeiKaiQi";
    /// <summary>
    /// 升级特效
    /// </summary>
    public const string UpgradeEffect = "UIFx_Upgrade";

    /// <summary>
    /// 胜利物品特效
    /// </summary>
    public const string WinItemEffect = "UIFX_WinItem";

    /// <summary>
    /// 熔炼特效
    /// </summary>
    public const string RongLianEffect = "UIFX_RongLian";
    #endregion

    #region 颜色定义
    /// <summary>
    /// 大缩放
    /// </summary>
    public static readonly Vector3 LargeScale = new Vector3(1.3f, 1.3f, 1.3f);
    /// <summary>
    /// 中缩放
    /// </summary>
    public static readonly Vector3 MediumScale = new Vector3(1.2f, 1.2f, 1.2f);
    /// <summary>
    /// 默认灰色
    /// </summary>
    public static Color DefaultGray = (Color)new Color32(130, 130, 130, 255);
    /// <summary>
    /// (320,480）
    /// </summary>
    public static readonly Vector2 ReferenceResolution = new Vector2(320f, 480f);
    /// <summary>
    /// 半透明灰色
    /// </summary>
    public static readonly Color DimmedGray = new Color(0.5019608F, 0.5019608F, 0.5019608F, 0.5F);
    /// <summary>
    /// 亮绿色
    /// </summary>
    public static readonly Color BrightGreen = new Color(0.5058824F, 1.0F, 0.06666667F, 1.0F);
    /// <summary>
    /// 珊瑚橙
    /// </summary>
    public static readonly Color CoralOrange = new Color(1.0F, 0.43529412F, 0.32156864F, 1.0F);
    /// <summary>
    /// 青绿色
    /// </summary>
    public static readonly Color LimeGreen = new Color(0.39607844F, 0.9764706F, 0.14509805F, 1.0F);
    /// <summary>
    /// 绿色文字
    /// </summary>
    public static readonly Color GreenText = new Color(0.39607844F, 0.9764706F, 0.14509805F, 1.0F);
    /// <summary>
    /// 浅橙色
    /// </summary>
    public static readonly Color LightOrange = new Color(0.99215686F, 0.6313726F, 0.29803923F, 1.0F);
    /// <summary>
    /// 黄色
    /// </summary>
    public static readonly Color BrightYellow = new Color(1.0F, 0.98039216F, 0F, 1.0F);
    /// <summary>
    /// 红色
    /// </summary>
    public static readonly Color Red = new Color(1.0F, 0.09803922F, 0.09803922F, 1.0F);
    /// <summary>
    /// 白色
    /// </summary>
    public static readonly Color White = new Color(1, 1, 1, 1);
    /// <summary>
    /// 蓝色
    /// </summary>
    public static readonly Color Cyan = new Color(0.32156864F, 0.96862745F, 1F, 1.0F);

    /// <summary>
    /// 橙色
    /// </summary>
    public static readonly Color Orange = new Color(0.99215686F, 0.6313726F, 0.29803923F, 1.0F);
    /// <summary>
    /// 棕色
    /// </summary>
    public static readonly Color Brown = new Color(0.45882353F, 0.2784314F, 0.15686275F, 1.0F);
    /// <summary>
    /// 深红色
    /// </summary>
    public static readonly Color Crimson = new Color(1, 0.09803922f, 0.09803922f, 1.0F);
    /// <summary>
    /// 琥珀色
    /// </summary>
    public static readonly Color Amber = new Color(1, 0.6117647f, 0, 1.0F);

    #region Other Colors
    /// <summary>
    /// 深橙色
    /// </summary>
    public static readonly Color DarkOrange = new Color(1, 0.5411765f, 0.0f, 1);

    /// <summary>
    /// 灰色
    /// </summary>
    public static readonly Color Grey = new Color(0.5019608F, 0.5019608F, 0.5019608F, 1.0F);

    /// <summary>
    /// 绿色
    /// </summary>
    public static readonly Color LightGreen = new Color(0.44705883F, 0.9098039F, 0.4117647F, 1.0F);

    /// <summary>
    /// 白色
    /// </summary>
    public static readonly Color PureWhite = new Color(1.0F, 1.0F, 1.0F, 1.0F);

    /// <summary>
    /// 紫色
    /// </summary>
    public static readonly Color Lavender = new Color(0.7607843F, 0.47843137F, 1.0F, 1.0F);

    /// <summary>
    /// 红色
    /// </summary>
    public static readonly Color SoftRed = new Color(1, 0.18039216f, 0.18039216f, 1);

    /// <summary>
    /// 棕褐色
    /// </summary>
    public static readonly Color Tan = new Color(0.8117647F, 0.6627451F, 0.44705883F, 1.0F);

    /// <summary>
    /// 浅棕褐色
    /// </summary>
    public static readonly Color TanLight = new Color(0.8117647F, 0.6627451F, 0.45490196F, 1.0F);

    /// <summary>
    /// 水青色
    /// </summary>
    public static readonly Color AquaCyan = new Color(0.32156864F, 0.96862745F, 1F, 1.0F);
    /// <summary>
    /// 黄色
    /// </summary>
    public static readonly Color PureYellow = new Color(1F, 1F, 0F, 1.0F);
    /// <summary>
    /// 橙色
    /// </summary>
    public static readonly Color Gold = new Color(0.9372549F, 0.6117647F, 0F, 1.0F);
    /// <summary>
    /// 紫色
    /// </summary>
    public static readonly Color Violet = new Color(0.8F, 0.50980395F, 1F);
    /// <summary>
    /// 绿色
    /// </summary>
    public static readonly Color DarkGreen = new Color(0F, 0.60784316F, 0F, 1.0F);
    /// <summary>
    /// 红色
    /// </summary>
    public static readonly Color Vermilion = new Color(1F, 0.07058824F, 0F, 1.0F);
    /// <summary>
    /// 黑色
    /// </summary>
    public static readonly Color Black = new Color(0F, 0F, 0F, 1.0F);
    /// <summary>
    /// 绿色
    /// </summary>
    public static readonly Color ForestGreen = new Color(0F, 0.60784316F, 0F, 1.0F);

    /// <summary>
    /// 巧克力色
    /// </summary>
    public static readonly Color Chocolate = new Color(0.43137255F, 0.22352941F, 0.1254902F, 1.0F);

    /// <summary>
    /// 沙色
    /// </summary>
    public static readonly Color Sand = new Color(0.8117647F, 0.6627451F, 0.50666666F, 1.0F);
    /// <summary>
    /// 深棕色
    /// </summary>
    public static readonly Color DarkBrown = new Color(0.19215687F, 0.11764706F, 0.09803922F, 1.0F);

    /// <summary>
    /// 柠檬色
    /// </summary>
    public static readonly Color Lemon = new Color(0.972549F, 0.95686275F, 0F, 1.0F);

    /// <summary>
    /// 藏红色
    /// </summary>
    public static readonly Color Saffron = new Color(1F, 0.81960785F, 0F, 1.0F);

    /// <summary>
    /// 米色
    /// </summary>
    public static readonly Color Beige = new Color(0.98039216F, 0.8039216F, 0.5372549F, 1.0F);

    /// <summary>
    /// 青绿色
    /// </summary>
    public static readonly Color Turquoise = new Color(0.32156864F, 0.96862745F, 1F, 1.0F);

    #region 文本颜色
    public static readonly Color Key = new Color(0.8117647F, 0.6627451F, 0.44705883F, 1.0F);
    public static readonly Color Value = new Color(1F, 0.98039216F, 0F, 1.0F);
    public static readonly Color Highlight = new Color(1F, 0.81960785F, 0F, 1.0F);
    public static readonly Color RuleText = new Color(0.98039216F, 0.8039216F, 0.5372549F, 1.0F);
    public static readonly Color ItemEnoughColor = new Color(0.44705883F, 0.9098039F, 0.4117647F, 1.0F);
    public static readonly Color ItemEnoughColorFalse = new Color(0.8117647F, 0.6627451F, 0.44705883F, 1.0F);
    public static readonly Color INSUFFICIENT_MATERIAL_COLOR = new Color(1.0F, 0.09803922F, 0.09803922F, 1.0F);
    public static readonly Color ResourceColor = new Color(0.44705883F, 0.9098039F, 0.4117647F, 1.0F);
    public static readonly Color LackOfResourceColor = new Color(1.0F, 0.09803922F, 0.09803922F, 1.0F);
    public static readonly Color ServerColor = new Color(0.8117647F, 0.6627451F, 0.44705883F, 1.0F);
    public static readonly Color YellowGreen = new Color(0.6039216F, 0.8039216F, 0.19607843F, 1.0F);
    public static readonly Color BrownYellow = new Color(0.8F, 0.6F, 0.2F, 1.0F);
    public static readonly Color ColorFont = new Color(0.5019608F, 0.5019608F, 0.5019608F, 1.0F);
    public static readonly Color ColorFontWork = new Color(0.44705883F, 0.9098039F, 0.4117647F, 1.0F);
    #endregion
    #endregion
    #endregion

    /// <summary>
    /// UI配置
    /// </summary>
    public struct UIConfig
    {
      /// <summary>
      /// UI
      /// </summary>
      public System.Type uic;
      /// <summary>
      /// 路径
      /// </summary>
      public string path;
      /// <summary>
      /// 层级
      /// </summary>
      public int hot;
      /// <summary>
      /// 是否允许同时出现
      /// </summary>
      public System.Type[] types;
      /// <summary>
      /// 会不会被上层的界面隐藏
      /// </summary>
      public bool hide;
      /// <summary>
      /// 关闭我时必定会关闭的界面
      /// </summary>
      public System.Type[] subUIs;
      

      /// <summary>
      /// Shortest form. It sets layer 0, no coexisting types, not hidden by UIs above, and no
      /// sub-UIs. The arrays default to null rather than empty, so code that reads types or subUIs
      /// must handle null.
      /// </summary>
      public UIConfig(System.Type uiType, string assetPath) : this(uiType, assetPath, 0, null, false, null)
      {
      }

      /// <summary>
      /// Same defaults as above, except that the caller picks the layer, which is stored in hot.
      /// </summary>
      public UIConfig(System.Type uiType, string assetPath, int layer) : this(uiType, assetPath, layer, null, false, null)
      {
      }

      /// <summary>
      /// The coexisting types are stored in types. hide stays false and subUIs stays null.
      /// </summary>
      public UIConfig(System.Type uiType, string assetPath, int layer, System.Type[] coexistTypes) : this(uiType, assetPath, layer, coexistTypes, false, null)
      {
      }

      /// <summary>
      /// Only subUIs is left null here.
      /// </summary>
      public UIConfig(System.Type uiType, string assetPath, int layer, System.Type[] coexistTypes, bool hideable) : this(uiType, assetPath, layer, coexistTypes, hideable, null)
      {
      }

      /// <summary>
      /// Every other overload chains into this constructor. A C# struct constructor must assign
      /// each field before it returns, so a new field must be assigned here as well.
      /// </summary>
      public UIConfig(System.Type uiType, string assetPath, int layer, System.Type[] coexistTypes, bool hideable, System.Type[] subUITypes)
      {
        uic = uiType;
        path = assetPath;
        // The layer is stored under the field name hot, not a name containing "layer".
        hot = layer;
        // Arrays are reference types, so this stores the caller's array itself. Later changes to
        // that array show up in this config. Copies of the struct share the same array too.
        types = coexistTypes;
        hide = hideable;
        // subUIs may be null whenever a shorter overload was used.
        subUIs = subUITypes;
      }
    }
  }
}
