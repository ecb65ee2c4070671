/*
 * Drives the avatar level-up tab: it shows the chosen avatar's stats, lists other avatars that can
 * be spent as experience, previews the level the current selection would reach, and after an
 * upgrade shows a before-and-after result panel. UpdateLvUpInfo opens the selection view and
 * builds runTimeAvatar, a scratch copy of avatarLocalData's level and experience. Every check or
 * uncheck moves experience into or out of that copy through UpdateAvatarExpInfo, which also
 * refreshes the bar and the money cost. The material list fills one page at a time in the
 * FillAvatarList coroutine, and StopAll resets the list, the caches and the page index before any
 * refill. UpdateLvUpRsltInfo compares a pre-upgrade snapshot with avatarLocalData, and OnOk
 * returns to the selection view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;
using GameCore;
using static SysLocalDataBase;
using static SysUIEnv;

//魂石升级
public partial class UIPnlAvatarLevelUpTab : UIModule
{
    #region Consts

    /// <summary>
    /// Shown in place of avatarLvUpRoot once the avatar has reached the configured maximum level.
    /// </summary>
    public SpriteText maxLevelLabel;

    public UIElemAssetIcon avatarIconBtn;
    public SpriteText avatarNameLabel;
    public SpriteText avatarQualityLabel;
    public SpriteText avatarWorthLabel;
    public SpriteText avatarEquipLabel;

    public SpriteText avatarHealthLabel;
    public SpriteText avatarAttackLabel;
    public SpriteText avatarDefenceLabel;

    public GameObject avatarLvUpRoot;

    public SpriteText avatarRunTimeLvLabel;
    public SpriteText avatarRunTimeExpLabel;
    public UIProgressBar avatarExp;

    public UIScrollList avatarPageList;
    public GameObjectPool avatarPageObjectPool;
    public GameObjectPool viewMoreObjPool;

    public SpriteText emptyTip;

    public UIStateToggleBtn selectToggleBtn;

    public SpriteText gameMoneyCostLabel;

    /// <summary>
    /// UpdateLvUpInfo hides this result panel; UpdateLvUpRsltInfo shows it and hides
    /// avatarLvUpRoot, so only one of the two panels is visible at a time.
    /// </summary>
    public GameObject avatarLvUpResultRoot;
    public SpriteText originalAvatarLevel;
    public SpriteText originalAvatarHealth;
    public SpriteText originalAvatarAttack;
    public SpriteText originalAvatarDefence;

    public SpriteText powerUpAvatarLevel;
    public SpriteText powerUpAvatarHealth;
    public SpriteText powerUpAvatarAttack;
    public SpriteText powerUpAvatarDefence;
    public SpriteText powerUpAttributePoint;
    public SpriteText avatarExpDelta;
    #endregion
    #region Fields

    /// <summary>
    /// The avatar being upgraded. Nearly every method dereferences it without a null check, so it
    /// must be set before any refresh runs.
    /// </summary>
    WeldaNix.ClientClass.Avatar avatarLocalData = null;//魂石的本地数据

    /// <summary>
    /// Preview copy rebuilt in UpdateAvatarLvUpPageListInfo, holding only ResourceId, Level and
    /// Experience; selections change this copy and never change avatarLocalData.
    /// </summary>
    WeldaNix.ClientClass.Avatar runTimeAvatar;//记录操作的runtime数据

    /// <summary>
    /// The "view more" row, which is kept as the last list item; while it is non-null, new rows are
    /// inserted in front of it.
    /// </summary>
    UIListItemContainer viewMoreBtnItem;

	/// <summary>
	/// Candidate materials, sorted with AvatarComparer; each page that is shown is a slice of this
	/// list.
	/// </summary>
	private List<WeldaNix.ClientClass.Avatar> totalAvatars = new List<WeldaNix.ClientClass.Avatar>();
	/// <summary>
	/// The subset of totalAvatars whose quality level is below 4; these are the avatars the
	/// select-all toggle checks or unchecks.
	/// </summary>
	private List<WeldaNix.ClientClass.Avatar> lowQualityAvatars = new List<WeldaNix.ClientClass.Avatar>();
	/// <summary>
	/// One page holds rowCountToShowOnce * itemCountPerRow = 15 avatars, and currentShowIndex is
	/// the page that FillAvatarList appends next. For example, index 2 starts at item 2*5*3 = 30.
	/// </summary>
	private int rowCountToShowOnce = 3;
	private int itemCountPerRow = 5;
	private int currentShowIndex = 0;

	#endregion
    #region Methods

    /// <summary>
    /// Stops the fill coroutine and clears the list before hiding, so a half-built list does not
    /// keep filling while the panel is hidden.
    /// </summary>
    public override void OnHide ()
    {
		StopAll ();
        base.OnHide ();
    }

    /// <summary>
    /// Refreshes the header from avatarLocalData; any attribute other than health, attack or
    /// defense is ignored.
    /// </summary>
    private void UpdateMainInfo()
    {
        avatarIconBtn.SetData (avatarLocalData);
        avatarNameLabel.Text = AttributeTextHelper.GetName (avatarLocalData.ResourceId);
        avatarQualityLabel.Text = LocalText.GetText ("UIPnlAvatarBreakThroughTab_Label_Quality", new object[]{AttributeTextHelper.GetLocalNumber100 (AttributeTextHelper.GetAvatarQualityLevel (avatarLocalData.ResourceId))});

        avatarWorthLabel.Text = LocalText.GetText ("UIPnlAvatarBreakThroughTab_Label_Score", new object[]{AvatarStats.GetTotalWorth (avatarLocalData)});

        //血 攻 防
        foreach (var attribute in AttributeSource.CalculateAvatarAttributeValue(avatarLocalData, LocalDataBase.LocalPlayer))
        {
            switch ((ClientServerCommon.AttributeType)attribute.type)
            {
                case ClientServerCommon.AttributeType.Health:                    
                    avatarHealthLabel.Text = AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value);
                    break;

                case ClientServerCommon.AttributeType.Attack:                    
                    avatarAttackLabel.Text = AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value);
                    break;

                case ClientServerCommon.AttributeType.Defense:                    
                    avatarDefenceLabel.Text = AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value);
                    break;
            }
        }

        //（冗余）
        avatarEquipLabel.Text = string.Empty;
        if (AttributeTextHelper.IsEquiped(avatarLocalData))
        {
            avatarEquipLabel.Text = LocalText.GetText("UIPnlAvatar_State_LineUp", new object [] {ColorTags.ServerColor });
        }
        if (AttributeTextHelper.IsEncourage(avatarLocalData))
        {
            avatarEquipLabel.Text = LocalText.GetText("UIPnlAvatar_State_Encourage", new object[] { ColorTags.ResourceColor });
        }
    }

	/// <summary>
	/// Returns to the list page of UIPnlAvatarMain.
	/// </summary>
	void OnClose(UIButton btn) 
	{
		UIManager.Instance.GetUIModule<UIPnlAvatarMain>().ShowPage(MainButtonType.List);
	}
    /// <summary>
    /// At or above the configured maximum level, material selection is hidden and the list is not
    /// rebuilt at all.
    /// </summary>
    private void UpdateLvUpInfo()
    {
        avatarLvUpResultRoot.SetActive(false);

        //魂石的基本信息
        UpdateMainInfo();

        //升级模块稍微不同
        if (avatarLocalData.LevelAttrib.Level >= ConfigDatabase.DefaultCfg.LevelConfig.avatarMaxLevel)
        {
            maxLevelLabel.Hide(false);            
            avatarLvUpRoot.SetActive(false);
        }
        else
        {
            maxLevelLabel.Hide(true);
            avatarLvUpRoot.SetActive(true);

            UpdateAvatarLvUpPageListInfo ();
        }
    }

	#region 升级界面的数据

	//把顶部的等级数据改下
	private void UpdateAvatarLvUpPageListInfo()
	{
		//重置全选按钮
		selectToggleBtn.SetState (selectToggleBtn.defaultState);

		// A fresh copy is built on every entry, so any earlier preview progress is dropped
		// together with the old selections.
		runTimeAvatar = new WeldaNix.ClientClass.Avatar();
		runTimeAvatar.ResourceId = avatarLocalData.ResourceId;
		runTimeAvatar.LevelAttrib = new WeldaNix.ClientClass.LevelAttrib();
		runTimeAvatar.LevelAttrib.Level = avatarLocalData.LevelAttrib.Level;
		runTimeAvatar.LevelAttrib.Experience = avatarLocalData.LevelAttrib.Experience;

		avatarRunTimeLvLabel.Text = string.Format (LocalText.GetText ("UIPnlAvatar_Label_SkillLevel"), runTimeAvatar.LevelAttrib.Level);
		UpdateEXPTip ();

		StopAll ();
		UpdateAvatarList ();
		StartCoroutine ("FillAvatarList");

		//进入升级界面时不会调用“OnAvatarItemClick”也不会“全选”，所以需要手动置为0
		UpdateMaterialInfo ();
	}

	/// <summary>
	/// Only the quality level is checked, against a threshold of 4; the result decides membership
	/// in lowQualityAvatars.
	/// </summary>
	bool IsAvatarLowQualityOrStar(int resourceID) {
		return AttributeTextHelper.GetAvatarQualityLevel (resourceID) < 4;
	}

	// 更新所有可以魂石（阵容、鼓舞的魂石不可用）
	private void UpdateAvatarList() {
		totalAvatars.Clear ();
		lowQualityAvatars.Clear ();
		foreach (var avatar in LocalDataBase.LocalPlayer.Avatars) {
			if (avatarLocalData == avatar || AttributeTextHelper.IsEquiped (avatar) || AttributeTextHelper.IsEncourage (avatar)) {
				continue;
			}
			if (IsAvatarLowQualityOrStar (avatar.ResourceId)) {
				lowQualityAvatars.Add (avatar);
			}
			totalAvatars.Add (avatar);
		}
		totalAvatars.Sort (AvatarComparer.CompareAvatar);
	}

	// 将魂石填充到列表
	private IEnumerator FillAvatarList() {
		// Puts off filling until the next frame after the coroutine is started.
		yield return null;

		int showItemStartIndex = currentShowIndex * itemCountPerRow * rowCountToShowOnce;
		int showCount =  Mathf.Min (itemCountPerRow * rowCountToShowOnce, totalAvatars.Count - showItemStartIndex);

		List<WeldaNix.ClientClass.Avatar> allAvatars = totalAvatars.GetRange (showItemStartIndex, showCount);
		int rowCount = (allAvatars.Count + itemCountPerRow - 1) / itemCountPerRow;
		int lastRowAvatarCount =  allAvatars.Count % itemCountPerRow == 0 ? itemCountPerRow : allAvatars.Count % itemCountPerRow;

		for(int i = 0; i < rowCount; ++i) {
			var avatars = new List<WeldaNix.ClientClass.Avatar>();
			if (i == rowCount - 1) {
				avatars = allAvatars.GetRange(i * itemCountPerRow, Mathf.Min(lastRowAvatarCount, itemCountPerRow));
			} else {
				avatars = allAvatars.GetRange(i * itemCountPerRow, itemCountPerRow);
			}

			UIListItemContainer listItemContainer = avatarPageObjectPool.AllocateItem().GetComponent<UIListItemContainer>();
			UIElemAvatarPageListItem pageList = listItemContainer.gameObject.GetComponent<UIElemAvatarPageListItem>();
			listItemContainer.Data = pageList;
			listItemContainer.gameObject.SetActive(true);
			pageList.SetAvatars(avatars);

			// With a view-more row present, each new row goes just before it, so the button stays
			// at the bottom.
			if (viewMoreBtnItem == null) {
				avatarPageList.InsertItem (listItemContainer);
			} else {
				avatarPageList.InsertItem(listItemContainer, avatarPageList.Count - 1);
			}
		}

		// The view-more row is created only while candidates remain beyond this page, and it is
		// removed once the last page has been loaded.
		if (totalAvatars.Count > showItemStartIndex + showCount) {
			if (viewMoreBtnItem == null) {
				UIListItemContainer listItemContainer = viewMoreObjPool.AllocateItem().GetComponent<UIListItemContainer>();
				viewMoreBtnItem = listItemContainer;
				avatarPageList.InsertItem (listItemContainer);
			}
		} else if (viewMoreBtnItem != null) {
			avatarPageList.RemoveItem (viewMoreBtnItem, false, true, false);
			viewMoreBtnItem = null;
		}

		// The empty tip shows only when the list has no rows, and the text is written only when it
		// actually changes.
		if (avatarPageList.Count <= 0) {
			if (!emptyTip.Text.Equals (LocalText.GetText ("UIEmptyList_Avatar"))) {
				emptyTip.Text = LocalText.GetText ("UIEmptyList_Avatar");
			}
		} else {
			if (!emptyTip.Text.Equals (string.Empty)) {
				emptyTip.Text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Resets everything that FillAvatarList depends on. viewMoreBtnItem is nulled because
	/// ClearList has already removed that row, and currentShowIndex returns to the first page.
	/// </summary>
	private void StopAll() {
		StopCoroutine ("FillAvatarList");
		avatarPageList.ClearList (false);
		avatarPageList.ScrollListTo (0f);

		totalAvatars.Clear ();
		lowQualityAvatars.Clear ();
		viewMoreBtnItem = null;
		currentShowIndex = 0;

		emptyTip.Text = string.Empty;
	}
	/// <summary>
	/// Sets state 0 when every low-quality avatar is among the checked items, otherwise state 1.
	/// Only rows that are loaded are inspected, so an unloaded low-quality avatar counts as
	/// unchecked. When there are no low-quality avatars, the state is left as it is.
	/// </summary>
	private void CheckToggleState() {
		var toggleList = GetSelectedItem ();
		if (lowQualityAvatars.Count > 0) {
			bool hasLowQuality = true;
			foreach (var avatar in lowQualityAvatars) {
				if (!toggleList.Contains (avatar)) {
					hasLowQuality = false;
					break;
				}
			}
			selectToggleBtn.SetState (hasLowQuality ? 0 : 1);
		}
	}

	//魂石选择按钮的处理函数
	void OnAvatarItemClick(UIButton btn)
	{
		UIElemAssetIcon iconElem = btn.Data as UIElemAssetIcon;
		UIElemAvatarSelectToggleItem toggleItem = iconElem.Data as UIElemAvatarSelectToggleItem;
		toggleItem.OnStateChange ();

		//判断是否超出玩家等级
		if (toggleItem.isChecked) {
			int playerLevel = LocalDataBase.LocalPlayer.LevelAttrib.Level;
			int avatarMaxLevel = ConfigDatabase.DefaultCfg.LevelConfig.avatarMaxLevel;
			if (runTimeAvatar.LevelAttrib.Level == playerLevel || runTimeAvatar.LevelAttrib.Level == avatarMaxLevel) {
				UIManager.Instance.GetUIModule<UIPnlTipFlow>().AddTip(
					LocalText.GetText(runTimeAvatar.LevelAttrib.Level != playerLevel ? "UIPnlLevelUpTab_Tip_AvtLvFullLv" : "UIPnlLevelUpTab_Tip_AvtLvBeyondPlayerLv"));
				toggleItem.OnStateChange ();
				return;
			}
		}

		UpdateAvatarExpInfo (toggleItem.avatarData, toggleItem.isChecked);
		CheckToggleState ();
	}

	void OnToggleSelect(UIStateToggleBtn btn) {
		if (lowQualityAvatars.Count > 0) {
			// State 0 selects all, matching CheckToggleState, which sets 0 when every low-quality
			// avatar is already checked.
			SelectAll (btn.CurState == 0);
		} else {
			selectToggleBtn.SetState (selectToggleBtn.defaultState);
			UIManager.Instance.GetUIModule<UIPnlTipFlow> ().AddTip (LocalText.GetText("UIPnlLevelUpResultTab_Label_NoLowLvAvatar"));
		}
	}

	//如果点击全选按钮，界面重新刷新之前要先更新一下全选状态
	private void SelectAll(bool select)
	{
		for (int i = 0; i < avatarPageList.Count; i++)
		{
			var iconElem = avatarPageList.GetItem (i);
			UIElemAvatarPageListItem uiElemLevelUpAvatarScrollListItem = iconElem.Data as UIElemAvatarPageListItem;
			if (uiElemLevelUpAvatarScrollListItem == null)
				continue;

			foreach (var uiElemAvatarScrollListItem in uiElemLevelUpAvatarScrollListItem.avatarList)
			{
				if (uiElemAvatarScrollListItem.avatarData == null) {
					continue;
				}
				// Spares already in the wanted state are skipped, so their experience is not
				// added or removed a second time.
				if(uiElemAvatarScrollListItem.isChecked == select)
					continue;
				if (IsAvatarLowQualityOrStar (uiElemAvatarScrollListItem.avatarData.ResourceId)) {
					uiElemAvatarScrollListItem.SetSelected (select);
					if (select) {
						int playerLevel = LocalDataBase.LocalPlayer.LevelAttrib.Level;
						int avatarMaxLevel = ConfigDatabase.DefaultCfg.LevelConfig.avatarMaxLevel;
						if (runTimeAvatar.LevelAttrib.Level == playerLevel || runTimeAvatar.LevelAttrib.Level == avatarMaxLevel) {
							UIManager.Instance.GetUIModule<UIPnlTipFlow>().AddTip(
								LocalText.GetText(runTimeAvatar.LevelAttrib.Level != playerLevel ? "UIPnlLevelUpTab_Tip_AvtLvFullLv" : "UIPnlLevelUpTab_Tip_AvtLvBeyondPlayerLv"));

							uiElemAvatarScrollListItem.OnStateChange();
							UpdateMaterialInfo();
							return;
						}
					}
					UpdateAvatarExpInfo (uiElemAvatarScrollListItem.avatarData, select);
				}
			}
		}
		UpdateMaterialInfo ();
	}

	/// <summary>
	/// The cost covers every checked item in loaded rows and is colored as lacking when GameMoney
	/// is below it.
	/// </summary>
	private void UpdateMaterialInfo() {
		List<WeldaNix.ClientClass.Avatar> selectedAvatar = GetSelectedItem ();
		int cost = AvatarStats.GetAvatarExpItemGameMoneyNeeded (selectedAvatar); 
		gameMoneyCostLabel.Text = LocalText.GetText ("UIPnlAvatarLevelUpTab_Label_GameMoneyCost", new object[] {LocalDataBase.LocalPlayer.GameMoney >= cost ? ColorTags.ResourceColor : ColorTags.LackOfResourceColor, cost});
	}

	//根据开关状态来更新经验
	private void UpdateAvatarExpInfo(WeldaNix.ClientClass.Avatar avatar, bool state)
	{
		//更新魂石经验信息
		int totalExp = 0;

		if(state == true)
		{
			totalExp = runTimeAvatar.LevelAttrib.Experience + AvatarStats.GetAvatarExpItemExp (avatar);

			int avatarLevel = runTimeAvatar.LevelAttrib.Level;
			// The loop stops at the player's level or the maximum level; experience left over at a
			// cap stays stored in Experience.
			while (avatarLevel < ConfigDatabase.DefaultCfg.LevelConfig.avatarMaxLevel) {

				if (avatarLevel >= LocalDataBase.LocalPlayer.LevelAttrib.Level) {
					break;
				}

				// GetAvatarMaxExp reads runTimeAvatar's current level, so each pass uses the
				// threshold of the level just reached.
				if (totalExp < AvatarStats.GetAvatarMaxExp (runTimeAvatar)) {
					break;
				}
				if (totalExp >= AvatarStats.GetAvatarMaxExp(runTimeAvatar)) {
					totalExp -= AvatarStats.GetAvatarMaxExp (runTimeAvatar);
					runTimeAvatar.LevelAttrib.Level++;
				}

				avatarLevel++;
			}
			runTimeAvatar.LevelAttrib.Experience = totalExp;

		}
		else
		{
			// Removing, worked example: level 7 with 10 exp minus 150 gives -140; stepping back to
			// level 6 adds 120 for -20, and level 5 adds 100 for 80. The walk never goes below
			// avatarLocalData's level.
			totalExp = runTimeAvatar.LevelAttrib.Experience - AvatarStats.GetAvatarExpItemExp (avatar);

			if(totalExp >= 0)
				runTimeAvatar.LevelAttrib.Experience = totalExp;
			else
			{
				int avatarLevel = runTimeAvatar.LevelAttrib.Level;
				while (avatarLevel > avatarLocalData.LevelAttrib.Level) {
					runTimeAvatar.LevelAttrib.Level--;
					totalExp += AvatarStats.GetAvatarMaxExp (runTimeAvatar);
					if (totalExp >= 0) {
						runTimeAvatar.LevelAttrib.Experience = totalExp;
						break;
					}
					avatarLevel--;
				}
			}

			// Clamps the preview so it never falls below the avatar's real starting level, or
			// below its starting experience at that level.
			runTimeAvatar.LevelAttrib.Level = Mathf.Max(avatarLocalData.LevelAttrib.Level, runTimeAvatar.LevelAttrib.Level);
			if (runTimeAvatar.LevelAttrib.Level == avatarLocalData.LevelAttrib.Level) {
				runTimeAvatar.LevelAttrib.Experience = Mathf.Max(avatarLocalData.LevelAttrib.Experience, runTimeAvatar.LevelAttrib.Experience);
			}
		}
		UpdateEXPTip ();

	}

	/// <summary>
	/// At the maximum level the bar is full. At the player's level it shows 0/needed and an empty
	/// bar, even if experience is stored. Otherwise it shows experience/needed. Each call also
	/// refreshes the cost, so every experience change updates the price.
	/// </summary>
	private void UpdateEXPTip()
	{
		avatarRunTimeLvLabel.Text = string.Format (LocalText.GetText ("UIPnlAvatar_Label_SkillLevel"), runTimeAvatar.LevelAttrib.Level);
		if (runTimeAvatar.LevelAttrib.Level == ConfigDatabase.DefaultCfg.LevelConfig.avatarMaxLevel) {
			avatarRunTimeExpLabel.Text = LocalText.GetText ("UIDlgSkillDetail_Label_FullLevel");
			avatarExp.Value = 1.0f;
		}
		else if (runTimeAvatar.LevelAttrib.Level == LocalDataBase.LocalPlayer.LevelAttrib.Level) {
			avatarRunTimeExpLabel.Text = string.Format ("{0}/{1}", 0, AvatarStats.GetAvatarMaxExp (runTimeAvatar));
			avatarExp.Value = 0f;
		}
		else {
			avatarRunTimeExpLabel.Text = string.Format ("{0}/{1}", runTimeAvatar.LevelAttrib.Experience, AvatarStats.GetAvatarMaxExp (runTimeAvatar));
			avatarExp.Value = (float)runTimeAvatar.LevelAttrib.Experience / AvatarStats.GetAvatarMaxExp (runTimeAvatar);
		}

		UpdateMaterialInfo ();
	}

	/// <summary>
	/// Advances to the next page, capped by a count taken from the player's avatars minus the
	/// target and lined-up ones, then appends that page without clearing earlier rows.
	/// </summary>
	void OnViewMoreClick(UIButton btn) {
		//显示跟狗皮药膏
		List<WeldaNix.ClientClass.Avatar> Avatars = new List<WeldaNix.ClientClass.Avatar> ();
		foreach (var avatar in LocalDataBase.LocalPlayer.Avatars) {
			if (avatarLocalData == avatar || AttributeTextHelper.IsEquiped (avatar)) {
				continue;
			}
			Avatars.Add (avatar);
		}
		int maxItemCount = (Avatars.Count + itemCountPerRow * rowCountToShowOnce - 1) / itemCountPerRow * rowCountToShowOnce;
		currentShowIndex = Mathf.Min (currentShowIndex + 1, maxItemCount);

		StartCoroutine ("FillAvatarList");
	}

	/// <summary>
	/// Collects checked avatars from every loaded row; rows whose Data is not a
	/// UIElemAvatarPageListItem, and slots without avatar data, are skipped.
	/// </summary>
	private List<WeldaNix.ClientClass.Avatar> GetSelectedItem() {
		List<WeldaNix.ClientClass.Avatar> Avatars = new List<WeldaNix.ClientClass.Avatar> ();
		for (int i = 0; i < avatarPageList.Count; i++)
		{
			var item = avatarPageList.GetItem (i);
			UIElemAvatarPageListItem uiElem = item.Data as UIElemAvatarPageListItem;
			if (uiElem == null)
				continue;

			foreach (var uiElemAvatarScrollListItem in uiElem.avatarList)
			{
				if(uiElemAvatarScrollListItem.isChecked)
				{
					if (uiElemAvatarScrollListItem.avatarData != null)
						Avatars.Add (uiElemAvatarScrollListItem.avatarData);
				}
			}
		}
		return Avatars;
	}
	#endregion
	#region 升级结果界面数据
    /// <summary>
    /// originalAvatar is the pre-upgrade snapshot, and avatarLocalData is expected to already hold
    /// the upgraded values.
    /// </summary>
    private void UpdateLvUpRsltInfo(WeldaNix.ClientClass.Avatar originalAvatar)
    {
		//原属魂石
        avatarLvUpRoot.SetActive(false);
        avatarLvUpResultRoot.SetActive(true);//打开升级成功的结果界面

        //魂石的基本信息
        UpdateMainInfo();

        UpdateAvatarLvRsltPageListInfo(originalAvatar);
    }

    private void UpdateAvatarLvRsltPageListInfo(WeldaNix.ClientClass.Avatar orginalAvatar)
    {
        // The first loop stores the original values. The second loop reuses these variables to
        // hold the rounded gain, for example health 1203.6 to 1310.2 gives 1310 - 1204 = 106.
        double originHealth = 0; double originAttack = 0; double originDefence = 0;
        originalAvatarLevel.Text = LocalText.GetText("UIPnlAvatarLevelUpTab_Label_Level", new object [] {orginalAvatar.LevelAttrib.Level});
        foreach (var attribute in AttributeSource.CalculateAvatarAttributeValue (orginalAvatar, LocalDataBase.LocalPlayer))
        {
            switch ((ClientServerCommon.AttributeType)attribute.type)
            {
                case ClientServerCommon.AttributeType.Health:
                    originalAvatarHealth.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_HealthBefore", new object [] { AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value)});
                    originHealth = attribute.value;
                    break;

                case ClientServerCommon.AttributeType.Attack:
                    originalAvatarAttack.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_AttackBefore", new object [] {AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value)});
                    originAttack = attribute.value;
                    break;

                case ClientServerCommon.AttributeType.Defense:
                    originalAvatarDefence.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_DefenseBefore", new object [] {AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value)});
                    originDefence = attribute.value;
                    break;
            }
        }

        powerUpAvatarLevel.Text = LocalText.GetText("UIPnlAvatarLevelUpTab_Label_Level", new object [] {avatarLocalData.LevelAttrib.Level});
        foreach (var attribute in AttributeSource.CalculateAvatarAttributeValue (avatarLocalData, LocalDataBase.LocalPlayer))
        {
            switch ((ClientServerCommon.AttributeType)attribute.type)
            {
                case ClientServerCommon.AttributeType.Health:                    
                    originHealth = AngleMath.RoundToInt(attribute.value) - AngleMath.RoundToInt(originHealth);
                    // A gain that rounds to zero uses the "Zero" text variant, which shows only
                    // the new value.
                    if (AngleMath.RoundToInt(originHealth) == 0) {
                        powerUpAvatarHealth.Text = LocalText.GetText ("UIPnlAvatarBreakThroughTab_Label_HealthAfterZero", new object[]{AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value) });
                    } else {
                        powerUpAvatarHealth.Text = LocalText.GetText ("UIPnlAvatarBreakThroughTab_Label_HealthAfter", new object[]{AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value), ColorTags.ResourceColor, AttributeTextHelper.GetAttributeStringByType (attribute.type, originHealth), ColorTags.ServerColor });
                    }

                    break;

                case ClientServerCommon.AttributeType.Attack:                    
                    originAttack = AngleMath.RoundToInt(attribute.value) - AngleMath.RoundToInt(originAttack);
                    if (AngleMath.RoundToInt(originAttack) == 0) {
                        powerUpAvatarAttack.Text = LocalText.GetText ("UIPnlAvatarBreakThroughTab_Label_AttackAfterZero", new object[]{AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value) });
                    } else {
                        powerUpAvatarAttack.Text = LocalText.GetText ("UIPnlAvatarBreakThroughTab_Label_AttackAfter", new object[]{AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value), ColorTags.ResourceColor, AttributeTextHelper.GetAttributeStringByType (attribute.type, originAttack), ColorTags.ServerColor });
                    }

                    break;

                case ClientServerCommon.AttributeType.Defense:                    
                    originDefence = AngleMath.RoundToInt(attribute.value) - AngleMath.RoundToInt(originDefence);
                    if (AngleMath.RoundToInt(originDefence) == 0) {
                        powerUpAvatarDefence.Text = LocalText.GetText ("UIPnlAvatarBreakThroughTab_Label_DefenseAfterZero", new object[]{AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value) });
                    } else {
                        powerUpAvatarDefence.Text = LocalText.GetText ("UIPnlAvatarBreakThroughTab_Label_DefenseAfter", new object[]{AttributeTextHelper.GetAttributeStringByType (attribute.type, attribute.value), ColorTags.ResourceColor, AttributeTextHelper.GetAttributeStringByType (attribute.type, originDefence), ColorTags.ServerColor });
                    }

                    break;
            }
        }

        // Shows how many attribute points the upgrade added.
        powerUpAttributePoint.Text = LocalText.GetText ("UIPnlAvatarLevelUpTab_Lable_AttrPoint", new object[] {ColorTags.ResourceColor, avatarLocalData.AttributePoint - orginalAvatar.AttributePoint});
        // CalcDeltaExp runs last because it raises orginalAvatar's level while it counts.
        avatarExpDelta.Text = LocalText.GetText ("UIPnlAvatarLevelUpTab_Label_Exp", new object[]{ColorTags.ResourceColor, CalcDeltaExp(avatarLocalData, orginalAvatar)});

    }

    /// <summary>
    /// Same level: plain experience difference. Otherwise it starts from the experience difference
    /// and adds the threshold of each level crossed. For example, level 5 with 80 exp to level 7
    /// with 10 exp, with thresholds 100 and 120, gives -70 + 100 + 120 = 150. The loop increments
    /// origin's level, so the passed avatar ends at the new level.
    /// </summary>
    private int CalcDeltaExp(WeldaNix.ClientClass.Avatar avatar, WeldaNix.ClientClass.Avatar origin) {
        if (avatar.LevelAttrib.Level == origin.LevelAttrib.Level) {
            return avatar.LevelAttrib.Experience - origin.LevelAttrib.Experience;
        }
        WeldaNix.ClientClass.Avatar copyAvatar = new WeldaNix.ClientClass.Avatar();
        copyAvatar.ResourceId = origin.ResourceId;
        copyAvatar.LevelAttrib = new WeldaNix.ClientClass.LevelAttrib();
        copyAvatar.LevelAttrib.Level = origin.LevelAttrib.Level;
        copyAvatar.LevelAttrib.Experience = origin.LevelAttrib.Experience;
        int exp = avatar.LevelAttrib.Experience - origin.LevelAttrib.Experience;
        for (int i = origin.LevelAttrib.Level; i < avatar.LevelAttrib.Level; i++) {
            exp += AvatarStats.GetAvatarMaxExp (origin);
            origin.LevelAttrib.Level++;
        }
        return exp;
    }
	#endregion
    #region OnButtonClickFunction

    /// <summary>
    /// Leaves the result panel and rebuilds the selection view, with a fresh preview copy and a
    /// fresh material list.
    /// </summary>
    void OnOk(UIButton btn)
    {
        //升级结果界面
        UpdateLvUpInfo();

    }

    #endregion

    #endregion
}
