/*
 * Runs the avatar-choice panel at character creation. On show it clears old models and either
 * shows the existing name or requests random names. It shuffles the configured avatar ids and
 * starts FillData, which builds one animated model per slot over several frames. A drag or the
 * pre/next handlers call OnScroll, which tweens the three stone objects one slot along. The
 * rotation tweens refresh the info panel, and the position tweens clear isScroll so the next
 * scroll can start. OnClickStartGame checks the name before sending the chosen avatar id.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;
using GameCore;

public class UIPnlSelectPlayerAvatar : UIModule
{
    /// <summary>
    /// One display slot set in the inspector: a marker that is placed at avatarZdepth and parented
    /// under the created model, and the model itself, which Hide and FillData destroy before reuse.
    /// </summary>
    [System.Serializable]
    public class AvatarModel
    {
        public GameObject avatarMarker;
        public float avatarZdepth;
        public Avatar avatarModel;
    };

    /// <summary>
    /// Result codes of CheckPlayerNameValid, which OnClickStartGame switches on.
    /// </summary>
    private const int cPlayerNameNormal = 0;
    private const int cPlayerNameInValidLength = 1;
    private const int cPlayerNameInValidFormat = 2;

    //模型
    public List<AvatarModel> avatarModels;

    /// <summary>
    /// Index into avatarIds of the avatar in front; OnScroll wraps it to stay within
    /// 0..avatarIds.Count-1, and Hide does not reset it.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// True from OnScroll until PlayPreData runs; while set, drags and pre/next clicks do nothing.
    /// </summary>
    private bool isScroll = false;

    //姓名
    public UIElemAssetIcon selectAvatarIcon;
    public SpriteText selectAvatarNameLabel;
    public SpriteText selectAvatarSkillLabel;
    public SpriteText selectAvatarDescLabel;
    public UITextField playerNameLabel;
    public UIButton selectAvatarButton;
    public UIButton playerNameRandomButton;
    public UIAlignment.AnchorType posEasing_Type;

    /// <summary>
    /// Names supplied through SetPlayerNames; playerNameIndex is the next one to show, and running
    /// past the end sends a new RandomNameRequest.
    /// </summary>
    private List<string> playerNames;
    private int playerNameIndex = 0;

    /// <summary>
    /// Avatar ids in shuffled order, where FillData slot i shows avatarIds[i]; null between Hide
    /// and the next ReFillData.
    /// </summary>
    private List<int> avatarIds;

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }
        // Drags on the select button go to OnStoneDrag, which acts only when the drag ends.
        selectAvatarButton.AddDragDelegate(new DragHandler(OnStoneDrag));
        return true;
    }

    public override bool OnShow(_UILayer layer, params System.Object[] param)
    {
        if (!base.OnShow(layer, param))
        {
            return false;
        }

        // Hide runs before refilling so a coroutine from an earlier show is stopped and its models
        // destroyed before new ones are made.
        Hide();
        ReFillData();
        return true;
    }

    public override void OnHide()
    {
        Hide();
        base.OnHide();
    }

    private void Hide()
    {
        // Stopping by name matches the string-based StartCoroutine in ReFillData; Unity can stop a
        // coroutine by name only if it was started by name.
        StopCoroutine("FillData");
        isScroll = false;
        playerNameLabel.Text = string.Empty;
        avatarIds = null;
        foreach (AvatarModel avatarModel in avatarModels)
        {
            if (avatarModel.avatarModel != null)
            {
                avatarModel.avatarModel.Destroy();
            }
        }
    }

    private void ReFillData()
    {
        // A reset player keeps the old name, so the field and random button are disabled;
        // otherwise random names are requested from the server.
        if (SysLocalDataBase.LocalDataBase.LocalPlayer.IsReseted == true)
        {
            //表示数据重置了 使用原有名字
            playerNameLabel.Text = SysLocalDataBase.LocalDataBase.LocalPlayer.Name;
            playerNameLabel.controlIsEnabled = false;
            playerNameRandomButton.controlIsEnabled = false;
        }
        else
        {
            GameContext.RequestSender.Send(new RandomNameRequest());
        }
        // UpdateSelectedAvatarInfo indexes avatarIds[currentIndex], so the ids must be set first;
        // the models then load in the coroutine.
        InitAvatarIds();
        UpdateSelectedAvatarInfo();
        StartCoroutine("FillData");
    }

    private void InitAvatarIds()
    {
        avatarIds = ConfigDatabase.DefaultCfg.GameConfig.initAvatarConfig.avatarResourceIds;

        // Each position i is swapped with a random position in 0..Count-1; e.g. ids [3,5,7] with
        // i=0 and a draw of 2 become [7,5,3]. The list taken from the config is reordered in
        // place.
        System.Random ran = new System.Random((int)System.DateTime.Now.Ticks);
        for (int i = 0; i < avatarIds.Count; ++i)
        {
            int value = ran.Next(avatarIds.Count);
            int num = avatarIds[value];
            avatarIds[value] = avatarIds[i];
            avatarIds[i] = num;
        }
    }

    IEnumerator FillData()
    {
        // Waits one frame before creating any models.
        yield return null;

        //显示模型
        for (int i = 0; i < avatarModels.Count; ++i)
        {
            AvatarModel avatarModel = avatarModels[i];
            int avatarId = avatarIds[i];
            int avatarAssetId = ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatarId).avatarAssetId;
            if (avatarModel.avatarModel != null)
            {
                avatarModel.avatarModel.Destroy();
            }
            avatarModel.avatarModel = Avatar.Create(avatarId);
            // If a model fails to initialize, the coroutine ends and later slots stay empty.
            if (!avatarModel.avatarModel.EnsureInited(avatarAssetId))
            {
                yield break;
            }
            // The model object arrives asynchronously, so this polls once per frame until it
            // exists before animating or parenting it.
            while (avatarModel.avatarModel.AvatarObject == null)
            {
                yield return null;
            }
            int gender = ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatarModel.avatarModel.AvatarId).gender;
            avatarModel.avatarModel.Play((gender == 0 ? "Idle_01" : "Idle_01"));
            // Keeps the marker's x and y and sets z to the slot's configured depth.
            avatarModel.avatarMarker.transform.localPosition = new Vector3(avatarModel.avatarMarker.transform.localPosition.x, avatarModel.avatarMarker.transform.localPosition.y, avatarModel.avatarZdepth);
            avatarModel.avatarMarker.transform.localRotation = new Quaternion(avatarModel.avatarMarker.transform.localRotation.x, 180, avatarModel.avatarMarker.transform.localRotation.z, avatarModel.avatarMarker.transform.localRotation.w);
            // The marker goes under the model, the model is moved to layer 11, and the slot's role
            // object is parented under the marker at zero offset with the marker's rotation.
            ObjectUtility.SetParent(avatarModel.avatarMarker, avatarModel.avatarModel.gameObject);
            avatarModel.avatarModel.SetLayer(11);
            ObjectUtility.SetParent(SelectPalyerAvatarData.Inst.avatarRoles[i], avatarModel.avatarMarker, Vector3.zero, avatarModel.avatarMarker.transform.localRotation);
        }
    }

    /// <summary>
    /// The button's local x is the drag offset; a drag past dragDelta in either direction scrolls,
    /// and a negative x (dragged left) scrolls right.
    /// </summary>
    public void OnStoneDrag(DragEventArgs args)
    {
        if (args.Action != DragAction.DragEnd)
            return;
        if (isScroll)
            return;
        float dis = args.Target.CachedTransform.localPosition.x;
        if (System.Math.Abs(dis) > (SelectPalyerAvatarData.Inst.dragDelta))
            OnScroll(dis < 0);
    }

    /// <summary>
    /// Wraps currentIndex; e.g. with 3 ids, right from 2 gives 0 and left from 0 gives 2. Each
    /// stone rotates 120 degrees and moves to its neighbour's slot position.
    /// </summary>
    private void OnScroll(bool dirRight)
    {
        isScroll = true;
        SelectPalyerAvatarData.Inst.selectAni.SetActive(false);
        // Sized for three stones; the slot wrap below uses avatarIds.Count, so stones and ids must
        // both number three.
        GameObject[] go = new GameObject[3];

        if (dirRight)
        {
            if (++currentIndex == avatarIds.Count)
                currentIndex = 0;
        }
        else
        {
            if (--currentIndex < 0)
                currentIndex = avatarIds.Count - 1;
        }

        for (int i = 0; i < SelectPalyerAvatarData.Inst.stoneObjs.Count; ++i)
        {
            GameObject obj = SelectPalyerAvatarData.Inst.stoneObjs[i];
            // Duration is dragDelta, the same value used as the drag threshold; PlayPreAniDone
            // runs as each stone's rotation ends.
            var p = TweenRotation.Create(obj, UIAlignment.MovementTypes.Relative, new Vector3(0, dirRight ? -120 : 120, 0), UIAlignment.GetEasing(UIAlignment.AnchorType.Linear), SelectPalyerAvatarData.Inst.dragDelta, 0, null, PlayPreAniDone);

            // Right sends stone i to slot i-1 and left to slot i+1, wrapping: moving right, stones
            // 0,1,2 go to slots 2,0,1.
            int index = 0;
            if (dirRight)
            {
                index = i - 1;
            }
            else
            {
                index = i + 1;
            }
            if (index < 0)
            {
                index = avatarIds.Count - 1;
            }
            if (index == avatarIds.Count)
            {
                index = 0;
            }

            // go is ordered by new slot, so stoneObjs is rewritten after the loop and keeps its
            // slot order.
            go[index] = obj;
            // PlayPreData clears isScroll when a position tween finishes.
            TweenPosition.Create(obj, UIAlignment.MovementTypes.Absolute, obj.transform.position, SelectPalyerAvatarData.Inst.stonePos[index], UIAlignment.GetEasing(posEasing_Type), SelectPalyerAvatarData.Inst.dragDelta, 0, null, PlayPreData);
        }

        for (int i = 0; i < go.Length; ++i)
        {
            SelectPalyerAvatarData.Inst.stoneObjs[i] = go[i];
        }
    }

    #region 名字&头像

    private void OnSelectPreAvatar(UIButton btn)
    {
        if (isScroll)
            return;
        OnScroll(true);
    }

    private void OnSelectNextAvatar(UIButton btn)
    {
        if (isScroll)
            return;
        OnScroll(false);
    }

    private void OnClickRandomAvatarName(UIButton btn)
    {
        OnRandomAvatarName();
    }

    /// <summary>
    /// A valid name sends the front avatar's id, the name and the configured tutorial id; a length
    /// or format failure shows a localized tip instead.
    /// </summary>
    private void OnClickStartGame(UIButton btn)
    {
        int type = CheckPlayerNameValid(playerNameLabel.Text);
        switch (type)
        {
            case cPlayerNameNormal:
                {
                    int avatarId = avatarIds[currentIndex];
                    GameContext.RequestSender.Send(new SelectPlayerAvatarRequest(avatarId, playerNameLabel.Text, ConfigDatabase.DefaultCfg.GameConfig.initAvatarConfig.selectPlayerAvatarTutorialId));
                }
                break;
            case cPlayerNameInValidLength:
                {
                    SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UITutorial_CreateAvatar_InValidNameLength") });
                }
                break;
            case cPlayerNameInValidFormat:
                {
                    SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UITutorial_CreateAvatar_InValidNameFormat") });
                }
                break;
        }
    }

    /// <summary>
    /// Null, empty or over playerNameMax is a length error, and any space is a format error; e.g.
    /// with a max of 6, "Ann Lee" fails on length and "Ann Le" fails on format.
    /// </summary>
    private int CheckPlayerNameValid(string playerName)
    {
        if (playerName == null ||
            (playerName.Length > ConfigDatabase.DefaultCfg.GameConfig.playerNameMax || playerName.Length == 0))
        {
            return cPlayerNameInValidLength;
        }

        if (playerName.IndexOf(" ") >= 0)
        {
            return cPlayerNameInValidFormat;
        }
        return cPlayerNameNormal;
    }
    #endregion

    /// <summary>
    /// When all names are used, a new request is sent and the field is left as it is; otherwise the
    /// next name is shown. With no names, the field is cleared.
    /// </summary>
    private void OnRandomAvatarName()
    {
        if (playerNames != null && playerNames.Count > 0)
        {
            if (playerNameIndex >= playerNames.Count)
            {
                GameContext.RequestSender.Send(new RandomNameRequest());
                return;
            }
        }

        if (playerNames != null && playerNames.Count > 0)
        {
            playerNameLabel.Text = playerNames[playerNameIndex++];
        }
        else
        {
            playerNameLabel.Text = string.Empty;
        }
    }

    /// <summary>
    /// Replaces the list and shows its first name at once.
    /// </summary>
    public void SetPlayerNames(List<string> names)
    {
        playerNames = names;
        playerNameIndex = 0;

        OnRandomAvatarName();
    }

    /// <summary>
    /// Always reports role creation. FIRST_CREATE_ROLE is also reported, but only when no other
    /// area has a positive Nun.
    /// </summary>
    public void EnterGameWorld()
    {
        HideSelf();
        Platform.PlatformManager.ClientReportUserData(Platform.UserReportType.CREATEROLE,
            SysLocalDataBase.LocalDataBase.LocalPlayer.Name, SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId,
            SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level, SysLocalDataBase.LocalDataBase.LocalAreaData.CurSelArea.AreaName,
            SysLocalDataBase.LocalDataBase.LocalAreaData.CurSelArea.AreaID);
        foreach (var area in SysLocalDataBase.LocalDataBase.LocalAreaData.AreaList)
        {
            if (area.AreaID == SysLocalDataBase.LocalDataBase.LocalAreaData.CurSelArea.AreaID) continue;
            if (area.Nun > 0)
            {
                return;
            }
        }
        Platform.PlatformManager.ClientReportUserData(Platform.UserReportType.FIRST_CREATE_ROLE,
            SysLocalDataBase.LocalDataBase.LocalPlayer.Name, SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId,
            SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level, SysLocalDataBase.LocalDataBase.LocalAreaData.CurSelArea.AreaName,
            SysLocalDataBase.LocalDataBase.LocalAreaData.CurSelArea.AreaID);
    }

    #region 动画回调
    private void PlayPreAniDone(UIAlignment p)
    {
        UpdateSelectedAvatarInfo();
    }

    private void PlayPreData(UIAlignment p)
    {
        isScroll = false;
    }
    #endregion

    /// <summary>
    /// Moves the selection effect under the front role object and fills the icon and labels; id 0
    /// counts as the default avatar, showing the icon's load tip and blank labels.
    /// </summary>
    private void UpdateSelectedAvatarInfo()
    {
        SelectPalyerAvatarData.Inst.selectAni.SetActive(true);
        ObjectUtility.SetParent(SelectPalyerAvatarData.Inst.avatarRoles[currentIndex], SelectPalyerAvatarData.Inst.selectAni);

        int avatarId = avatarIds[currentIndex];
        bool isDefAvatar = avatarId == 0;

        selectAvatarIcon.ShowLoadTip(isDefAvatar);

        selectAvatarIcon.SetData(avatarId);

        selectAvatarNameLabel.Text = isDefAvatar ? string.Empty : AttributeTextHelper.GetName(avatarId);

        selectAvatarSkillLabel.Text = isDefAvatar ? string.Empty : string.Format(LocalText.GetText("UISelectPlayerAvatar_DefaultSkill"), AttributeTextHelper.GetName(ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatarId).avatarDefaultSkillId));

        selectAvatarDescLabel.Text = isDefAvatar ? string.Empty : string.Format(LocalText.GetText("UISelectPlayerAvatar_Desc"), ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatarId).traitDesc);
    }
}
