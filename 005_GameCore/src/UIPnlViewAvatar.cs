/*
 * Drives a panel that shows a player's line-up avatars and, once the player's level is high
 * enough, a cheer section. OnShow stores the player and starts the FillAvatarList coroutine, which
 * fills a scroll list from pooled items one frame later. It also wires the camera so that
 * scrolling the 3D view selects the matching list entry. Selecting an avatar, by list click or by
 * camera change, goes through SelectAvatar to ShowAvatarInfo, which fills the name, stats,
 * equipment, skills, battle position, model and assemble list. SwitchCheerPanel toggles between
 * the line-up and cheer views, and OnHide stops the coroutines and empties both lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;
using GameCore;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIPnlViewAvatar : UIModule
{
	#region UI资源
	public UIBtnCamera avatar3d;
	public UIScrollList avatarList;
	//英雄列表对象池
	public GameObjectPool avatarObjPool;
	public GameObjectPool encourageAvatarObjPool;
	public GameObject lineUpAvatarUIRoot;
	public GameObject encourageAvatarUIRoot;
	public UIListButton avatarDetailListBtn;
	public UIElemAssetIcon activeSkill;//主动技能
	public UIElemAssetIcon passiveSkillTop; //被动技能1
	public UIElemAssetIcon passiveSkillMid; //被动技能2
	public UIElemAssetIcon passiveSkillBot; //被动技能3
	public UIElemAssetIcon weapon;//武器
	public UIElemAssetIcon ornament;//饰品
	public UIElemAssetIcon armor;//防具
	public UIScrollList avatarAssembelList;
	public GameObjectPool avatarAssembleObjPool;
	public SpriteText avatarName;//英雄姓名
	public UIElemQualityBtn avatarQuilityBtn;
	public UIElemBreakThroughBtn breakThroughBtn;
	public UIButton avatarDetailBtn;
	public SpriteText healthLabel;//气血标签
	public SpriteText attackLabel;//攻击标签
	public SpriteText defenseLabel; //防御标签
	public UIProgressBar avatarExp; //经验进度条
	public SpriteText levelLabel; //技能等级
	public SpriteText avatarWorthLabel; //英雄战力
	public SpriteText avatarTotalWorth; //英雄战力
	public UICameraTranslate cameraTranslate;
	public GameObject battlePosRoot;
	/// <summary>
	/// Slot anchors in row-major formation order; GetBattlePositionIndex returns an index into this
	/// array, so it needs at least rows times columns entries.
	/// </summary>
	public GameObject[] battlePosArray;
	/// <summary>
	/// Marker that ShowAvatarInfo reparents under the battlePosArray slot of the selected avatar.
	/// </summary>
	public GameObject battlePosMark;
	#endregion
	
	#region 私有属性
	/// <summary>
	/// Player whose avatars are listed; set by LoadPlayer and read by every lookup through
	/// AttributeSource.
	/// </summary>
	private Player player;
	/// <summary>
	/// Last avatar passed to SelectAvatar; SwitchCheerPanel uses it to move the camera back when
	/// leaving the cheer view.
	/// </summary>
	private WeldaNix.ClientClass.Avatar selectedAvatarData;
	/// <summary>
	/// Mine id from the second show argument, or 0; it selects the friend and mine modifier sets
	/// applied to the displayed stats.
	/// </summary>
	private int mineId;
	/// <summary>
	/// Player from the first show argument; only its PlayerId is used, for the name lookup.
	/// </summary>
	private Player owner;
	/// <summary>
	/// The cheer lists below are read in parallel by the same index, the cheer position, so each
	/// must hold at least encourageAvatarList.Count entries.
	/// </summary>
	public List<UIElemAssetIcon> encourageAvatarList;
	public List<AutoSpriteControlBase> encourageClosePosList;
	public List<AutoSpriteControlBase> encourageOpenPosList;
	public List<GameObject> cheerActivedEffect;

	/// <summary>
	/// Effects that Update hides while the camera scroller is being dragged or is changing row.
	/// </summary>
	public List<ParticleSystem> particleEffects;
	public AutoSpriteControlBase encourageHP;
	public AutoSpriteControlBase encourageAP;
	public AutoSpriteControlBase encourageDP;

	#endregion

	#region 覆盖、继承UIModule
	/// <summary>
	/// Expects userDatas[0] to be a Player and accepts an optional int mine id in userDatas[1]. The
	/// list is built a frame later by the coroutine, so the SelectListItem call here runs before
	/// the list is filled, and FillAvatarList calls it again at its end.
	/// </summary>
	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
		{
			return false;
		}
		this.owner = (userDatas[0] as Player);
		this.LoadPlayer( this.owner );
		// With a single argument the mine id defaults to 0, e.g. { player } gives 0 and { player,
		// 7 } gives 7.
		this.mineId = ( ( userDatas.Length <= 1 ) ? 0 : ( ( int )userDatas[1] ) );
		this.cameraTranslate.SetupPlayer( false, this.player, this.IsCheerOpen );
		// From here on, camera moves call OnCameraAvatarChanged, which keeps the list selection
		// and info panel in step with the 3D view.
		this.cameraTranslate.SetAvatarChangedHandler( new UICameraTranslate.AvatarChangedHandler( this.OnCameraAvatarChanged ) );
		this.ShowCheerPanel( false );
		this.SelectListItem( false, true );
		return true;
	}

	public override void OnHide()
	{
		// Stopping the coroutine first keeps a pending FillAvatarList from inserting items into
		// the list being cleared.
		this.ClearAvatarList();
		this.ClearAssembleList();
		this.ClearAvatarModel();
		base.OnHide();
	}
	
	#endregion

	#region Handlers

	private void LoadPlayer( Player newPlayer )
	{
		this.player = newPlayer;
		// Started by name so ClearAvatarList can stop it with StopCoroutine by the same name.
		base.StartCoroutine( "FillAvatarList" );
	}

	private void ClearAvatarList()
	{
		base.StopCoroutine( "FillAvatarList" );
		this.avatarList.ClearList( false );
		this.avatarList.ScrollListTo( 0f );
	}

	private void ClearAssembleList()
	{
		this.avatarAssembelList.ClearList( false );
		this.avatarAssembelList.ScrollListTo( 0f );
	}

	/// <summary>
	/// A null model means the camera has left the avatars for the cheer position, so the cheer
	/// panel opens without another camera move and the cheer entry is selected.
	/// </summary>
	private void OnCameraAvatarChanged( Avatar modelAvatar )
	{
		this.SwitchCheerPanel( modelAvatar == null, false );
		if ( modelAvatar == null )
		{
			this.SelectListItem( true, false );
		}
		else
		{
			// Finds the owned avatar whose ResourceId equals the model's AvatarId; if none
			// matches, neither the selection nor the info changes.
			List<WeldaNix.ClientClass.Avatar> avatarList = AttributeSource.GetPlayerAvatarList( this.player );
			foreach ( WeldaNix.ClientClass.Avatar current in avatarList )
			{
				int resourceId = current.ResourceId;
				if ( resourceId.Equals( modelAvatar.AvatarId ) )
				{
					this.SelectAvatar( current );
					this.SelectListItem( false, false, current.ResourceId );
					break;
				}
			}
		}
	}

	private void ClearAvatarModel()
	{
		// Stops the LoadingProgress coroutine and sends the camera home before the 3D control
		// loses its avatar data.
		base.StopCoroutine( "LoadingProgress" );
		this.cameraTranslate.TranslateToHome();
		this.avatar3d.data = null;
	}

	/// <summary>
	/// A null avatar clears the info panel and leaves selectedAvatarData as it was.
	/// </summary>
	private void SelectAvatar( WeldaNix.ClientClass.Avatar avatar )
	{
		if ( avatar == null )
		{
			this.ClearAvatarInfo();
		}
		else
		{
			this.selectedAvatarData = avatar;
			this.ShowAvatarInfo( avatar );
		}
	}

	/// <summary>
	/// Fills every info widget for one avatar and then shows its model and assemble list. The stats
	/// include the friend and mine modifiers of the current mine id.
	/// </summary>
	private void ShowAvatarInfo( WeldaNix.ClientClass.Avatar avatar )
	{
		this.avatarName.Text = AttributeTextHelper.GetName( avatar.ResourceId, this.owner.PlayerId );
		breakThroughBtn.Hide( false );
		breakThroughBtn.SetBreakThroughLevel( avatar.BreakthoughtLevel );
		this.avatarQuilityBtn.SetQuality( avatar.ResourceId );
		this.avatarDetailBtn.gameObject.SetActive( true );
		List<ClientServerCommon.AttributeCalculator.Attribute> list = AttributeSource.CalculateAvatarAttributeValue( avatar, this.player, this.GetFriendModifierSet( this.mineId ), this.GetMineModifierSet( this.mineId ) );
		using ( List<ClientServerCommon.AttributeCalculator.Attribute>.Enumerator enumerator = list.GetEnumerator() )
		{
			while ( enumerator.MoveNext() )
			{
				ClientServerCommon.AttributeCalculator.Attribute current = enumerator.Current;
				// Attribute types 1, 5 and 6 fill the health, attack and defense labels; other
				// types are ignored, and a type missing from the list leaves its label with the
				// previous text.
				switch ( current.type )
				{
				case 1:
					this.healthLabel.Text = AttributeTextHelper.GetAttributeStringByType( current.type, current.value );
					break;
				case 5:
					this.attackLabel.Text = AttributeTextHelper.GetAttributeStringByType( current.type, current.value );
					break;
				case 6:
					this.defenseLabel.Text = AttributeTextHelper.GetAttributeStringByType( current.type, current.value );
					break;
				}
			}
		}
		this.levelLabel.Text = string.Format(LocalText.GetText("UIPnlAvatar_Label_SkillLevel"), avatar.LevelAttrib.Level);
		this.avatarExp.Text = string.Format( "{0}/{1}", avatar.LevelAttrib.Experience, AvatarStats.GetAvatarMaxExp( avatar ) );
		// At the configured max level the bar is shown full whatever the experience.
		if ( avatar.LevelAttrib.Level == ClientServerCommon.ConfigDatabase.DefaultCfg.LevelConfig.avatarMaxLevel )
		{
			this.avatarExp.Value = 1f;
		}
		else
		{
			// Otherwise the fill is experience over the level's max, clamped to 0..1; e.g. 30 of
			// 120 gives 0.25.
			this.avatarExp.Value = Mathf.Clamp(avatar.LevelAttrib.Experience / ( float )AvatarStats.GetAvatarMaxExp( avatar ), 0f, 1f );
		}
		// Equipment slot types 1, 2 and 3 fill the weapon, armor and ornament icons.
		Equipment selectEquip = AttributeSource.GetAvatarEquipment( this.player, avatar, 1 );
		this.SetEquipIcon( this.weapon, selectEquip, UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn, 1 );
		selectEquip = AttributeSource.GetAvatarEquipment( this.player, avatar, 2 );
		this.SetEquipIcon( this.armor, selectEquip, UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn, 2 );
		selectEquip = AttributeSource.GetAvatarEquipment( this.player, avatar, 3 );
		this.SetEquipIcon( this.ornament, selectEquip, UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn, 3 );
		// Skill type 2 gives the active skill and type 1 up to three passive skills; missing
		// entries show an empty icon.
		List<Skill> list2 = AttributeSource.GetAvatarSkills( this.player, avatar, 2 );
		this.SetSkillIcon( this.activeSkill, ( list2.Count <= 0 ) ? null : list2[0], UIElemTemplate.Inst.iconBorderTemplate.iconGoldenBtn );
		List<Skill> list3 = AttributeSource.GetAvatarSkills( this.player, avatar, 1 );
		this.SetSkillIcon( this.passiveSkillTop, ( list3.Count <= 0 ) ? null : list3[0], UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn );
		this.SetSkillIcon( this.passiveSkillMid, ( list3.Count <= 1 ) ? null : list3[1], UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn );
		this.SetSkillIcon( this.passiveSkillBot, ( list3.Count <= 2 ) ? null : list3[2], UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn );
		this.avatarTotalWorth.Text = AvatarStats.GetTotalWorth( this.player, avatar ).ToString();
		// -1 means the avatar's battle position lies outside the usable formation, so the marker
		// root is hidden.
		int num = this.GetBattlePositionIndex( avatar.BattlePosition );
		if ( num != -1 )
		{
			this.battlePosRoot.SetActive( true );
			// Reparenting can change the marker's local z, so the old z is saved and restored to
			// keep its depth.
			float z = this.battlePosMark.transform.localPosition.z;
			ObjectUtility.SetParent( this.battlePosArray[num], this.battlePosMark );
			Vector3 localPosition = this.battlePosMark.transform.localPosition;
			this.battlePosMark.transform.localPosition = new Vector3( localPosition.x, localPosition.y, z );
		}
		else
		{
			this.battlePosRoot.SetActive( false );
		}
		this.ShowAvatarModel( avatar );
		this.FillAssembleList( avatar );
	}
	
	/// <summary>
	/// Builds the friend bonus for a mine by summing a per-friend addition from each assist
	/// friend's score. Each modifier in the configured set then gets that total over 100; e.g.
	/// friend additions 10 and 15 give 25, so attributeValue becomes 0.25.
	/// </summary>
	private ClientServerCommon.PropertyModifierSet GetFriendModifierSet( int mine )
	{
		// Both modifier sets are null when there is no mine data or no mine matches the id,
		// including the default id 0 that OnShow uses when no id is passed.
		if ( SysLocalDataBase.LocalDataBase.LocalPlayer.MineData == null )
		{
			// Both modifier sets are null when there is no mine data or no mine matches the id,
			// including the default id 0.
			return null;
		}
		ClientServerCommon.PropertyModifierSet result = null;
		MineInfo mineInfoById = SysLocalDataBase.LocalDataBase.LocalPlayer.MineData.GetMineInfoById( mine );
		if ( mineInfoById != null )
		{
			result = ClientServerCommon.ConfigDatabase.DefaultCfg.MineConfig.friendModifierSet;
			if ( result == null )
			{
				// No modifier set is configured, so null is returned even though the mine exists.
				return result;
			}
			double num = 0.0;
			// Each assist friend's score is summed, as the mine's friend list counts it; a mine with no assist
			// friends yields 0 for every modifier.
			using ( List<PlayerRecord>.Enumerator enumerator = mineInfoById.AssistFriends.GetEnumerator() )
			{
				while ( enumerator.MoveNext() )
				{
					PlayerRecord current = enumerator.Current;
					num += AvatarStats.GetMineAddition( current.Datas[ ( int )PlayerRecordDatas.Index.Score ] );
				}
			}
			using ( List<ClientServerCommon.PropertyModifier>.Enumerator enumerator2 = result.modifiers.GetEnumerator() )
			{
				while ( enumerator2.MoveNext() )
				{
					ClientServerCommon.PropertyModifier current2 = enumerator2.Current;
					current2.attributeValue = ( float )( num / 100.0 );
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Same pattern as GetFriendModifierSet, but the percentage comes from the mine itself through
	/// GetMineBuffAttr; e.g. a buff of 40 gives an attributeValue of 0.4.
	/// </summary>
	private ClientServerCommon.PropertyModifierSet GetMineModifierSet( int mine )
	{
		if ( SysLocalDataBase.LocalDataBase.LocalPlayer.MineData == null )
		{
			return null;
		}
		ClientServerCommon.PropertyModifierSet result = null;
		MineInfo mineInfoById = SysLocalDataBase.LocalDataBase.LocalPlayer.MineData.GetMineInfoById( mine );
		if ( mineInfoById != null )
		{
			result = ClientServerCommon.ConfigDatabase.DefaultCfg.MineConfig.mineModifierSet;
			if ( result == null )
			{
				return result;
			}
			double num = 0.0;
			num = AvatarStats.GetMineBuffAttr( mineInfoById );
			using ( List<ClientServerCommon.PropertyModifier>.Enumerator enumerator = result.modifiers.GetEnumerator() )
			{
				while ( enumerator.MoveNext() )
				{
					ClientServerCommon.PropertyModifier current = enumerator.Current;
					current.attributeValue = ( float )( num / 100.0 );
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Rebuilds the assemble list from the avatar's configured assemble settings, one pooled item
	/// per setting. Each item's Data refers to its own UIElemAvatarAssemble.
	/// </summary>
	private void FillAssembleList( WeldaNix.ClientClass.Avatar avatar )
	{
		this.ClearAssembleList();
		List<ClientServerCommon.AvatarConfig.AssembleSetting> assembleSettings = ClientServerCommon.ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById( avatar.ResourceId ).assembleSettings;
		using ( List<ClientServerCommon.AvatarConfig.AssembleSetting>.Enumerator enumerator = assembleSettings.GetEnumerator() )
		{
			while ( enumerator.MoveNext() )
			{
				ClientServerCommon.AvatarConfig.AssembleSetting current = enumerator.Current;
				UIListItemContainer component = this.avatarAssembleObjPool.AllocateItem().GetComponent<UIListItemContainer>();
				UIElemAvatarAssemble component2 = component.gameObject.GetComponent<UIElemAvatarAssemble>();
				component2.ShowAssemble( current, avatar, this.player );
				component.Data = component2;
				this.avatarAssembelList.InsertItem( component );
			}
		}
	}

	/// <summary>
	/// Maps an encoded battle position to a row-major slot index over the usable rows. With 3
	/// columns, the position composed from row 1 and column 2 returns 1*3+2 = 5; no match returns
	/// -1.
	/// </summary>
	private int GetBattlePositionIndex( int battlePosition )
	{
		int num = 0;
		for ( int i = 0; i < ClientServerCommon.ConfigDatabase.DefaultCfg.GameConfig.maxRowInFormationCanUse; i++ )
		{
			for ( int j = 0; j < ClientServerCommon.ConfigDatabase.DefaultCfg.GameConfig.maxColumnInFormation; j++ )
			{
				if ( battlePosition == WeldaNix.ClientClass.Avatar.ComposeBattlePosition( i, j ) )
				{
					return num;
				}
				num++;
			}
		}
		return -1;
	}

	/// <summary>
	/// Resets the model and hides the name, quality, breakthrough, worth and detail widgets. The
	/// stat, equipment and skill widgets keep their last values.
	/// </summary>
	private void ClearAvatarInfo()
	{
		this.ClearAvatarModel();
		this.avatarName.Text = string.Empty;
		this.avatarQuilityBtn.Hide( true );
		breakThroughBtn.Hide( true );
		this.avatarWorthLabel.gameObject.SetActive( false );
		this.avatarTotalWorth.Text = string.Empty;
		this.avatarDetailBtn.gameObject.SetActive( false );
	}

	private void SetEquipIcon( UIElemAssetIcon icon, Equipment equipment, AutoSpriteControlBase border, int equipType )
	{
		// An empty slot shows the border with no text, and Data is still set to null so click
		// handlers see no equipment.
		if ( equipment == null )
		{
			icon.SetIcon( border, null );
		}
		else
		{
			icon.SetData( equipment );
		}
		icon.Data = equipment;
	}

	private void SetSkillIcon( UIElemAssetIcon icon, Skill skill, AutoSpriteControlBase border )
	{
		if ( skill == null )
		{
			// An empty slot, active or passive, shows the border with the empty passive-skill
			// text.
			icon.SetIcon( border, LocalText.GetText("EmptyIcon_PassiveSkill") );
		}
		else
		{
			icon.SetData( skill );
		}
		icon.Data = skill;
	}
	#endregion
	
	private void ShowAvatarModel( WeldaNix.ClientClass.Avatar avatar )
	{
		// Hands the avatar to the 3D control and moves the camera to that avatar's model.
		this.avatar3d.data = avatar;
		this.cameraTranslate.CameraTranslateToAnim( avatar.ResourceId );
	}

	#region 协同操作
	/// <summary>
	/// Fills one list entry per formation slot, sorted by AvatarComparer, and appends the cheer
	/// entry last when cheer is open. It then selects the first sorted avatar; with 3 columns, 2
	/// rows and 4 avatars, slots 4 and 5 are empty and avatars beyond 6 get no entry.
	/// </summary>
	private IEnumerator FillAvatarList()
	{
		// Waiting one frame delays the list build until after OnShow has finished setting up the
		// camera and panels.
		yield return null;

		List<WeldaNix.ClientClass.Avatar> sortedAvatars = AttributeSource.GetPlayerAvatarList( this.player );
		sortedAvatars.Sort( new Comparison<WeldaNix.ClientClass.Avatar>( AvatarComparer.CompareAvatar ) );
		int totalSlots = ClientServerCommon.ConfigDatabase.DefaultCfg.GameConfig.maxColumnInFormation * ClientServerCommon.ConfigDatabase.DefaultCfg.GameConfig.maxRowInFormationCanUse;
		for ( int slotIndex = 0; slotIndex < totalSlots; slotIndex++ )
		{
			UIListItemContainer itemContainer = this.avatarObjPool.AllocateItem().GetComponent<UIListItemContainer>();
			UIElemLineUpAvatar lineUpItem = itemContainer.gameObject.GetComponent<UIElemLineUpAvatar>();
			// HighlightAvatar reads this Data back to find each slot's element.
			itemContainer.Data = lineUpItem;
			lineUpItem.SetAvatar( ( slotIndex < sortedAvatars.Count ) ? sortedAvatars[slotIndex] : null, false, slotIndex, false, null );
			this.avatarList.InsertItem( itemContainer );
		}
		if ( this.IsCheerOpen )
		{
			this.avatarList.InsertItem( this.encourageAvatarObjPool.AllocateItem().GetComponent<UIListItemContainer>() );
		}
		// With no avatars, nothing is selected and the info panel keeps its previous state.
		if ( sortedAvatars.Count > 0 )
		{
			// The detail button keeps the shown avatar in Data so that OnAvatarDetailClick opens
			// that avatar.
			this.avatarDetailBtn.Data = sortedAvatars[0];
			this.SelectAvatar( this.avatarDetailBtn.Data as WeldaNix.ClientClass.Avatar );
			this.HighlightAvatar( sortedAvatars[0].ResourceId );
		}
		this.SelectListItem( false, true );
	}

	/// <summary>
	/// Yields a single frame and ends; ClearAvatarModel stops it by name.
	/// </summary>
	private IEnumerator LoadingProgress(int avatarId)
	{
		yield return null;
	}
	#endregion

	#region 事件回调
	/// <summary>
	/// The clicked button's Data is its icon element, whose Data holds the Avatar. Clicking an
	/// empty slot only closes the cheer panel.
	/// </summary>
	private void OnAvatarIconClick( UIButton btn )
	{
		this.ShowCheerPanel( false );
		UIElemAssetIcon uIElemAssetIcon = btn.Data as UIElemAssetIcon;
		WeldaNix.ClientClass.Avatar avatar = uIElemAssetIcon.Data as WeldaNix.ClientClass.Avatar;
		if ( avatar == null )
		{
			return;
		}
		this.SelectListItem( false, false, avatar.ResourceId );
		avatarDetailBtn.Data = avatar;
		this.SelectAvatar( avatar );
	}

	private void OnAvatarDetailClick(UIButton btn)
	{
		WeldaNix.ClientClass.Avatar avatar = btn.Data as WeldaNix.ClientClass.Avatar;
		if ( avatar != null )
		{
			// Unlike ShowAvatarInfo, this passes no friend or mine modifier sets into the
			// calculation.
			List<ClientServerCommon.AttributeCalculator.Attribute> data = AttributeSource.CalculateAvatarAttributeValue( avatar, this.player );
			SysUIEnv.UIManager.ShowUIModule( typeof( UIDlgAttributeDetailTip ), new object[]
			{
				data
			} );
		}
	}

	private void OnClose(UIButton btn)
	{
		this.HideSelf();
	}
	#endregion

	#region 操作及其他
	/// <summary>
	/// Marks the entry holding the given ResourceId as selected and all other filled entries as
	/// unselected. It scrolls over 0.3 seconds only when the match is clipped; entries with no
	/// element or no avatar are left as they are.
	/// </summary>
	public void HighlightAvatar( int resourceId )
	{
		for ( int i = 0; i < this.avatarList.Count; i++ )
		{
			UIElemLineUpAvatar uIElemLineUpAvatar = ( UIElemLineUpAvatar )( ( UIListItemContainer )this.avatarList.GetItem( i ) ).Data;
			if ( !( uIElemLineUpAvatar == null ) )
			{
				WeldaNix.ClientClass.Avatar avatar = uIElemLineUpAvatar.avatarIcon.Data as WeldaNix.ClientClass.Avatar;
				if ( avatar != null )
				{
					if ( avatar.ResourceId == resourceId )
					{
						uIElemLineUpAvatar.SetSelected( true );
						if ( uIElemLineUpAvatar.avatarIcon.GetComponent<UIButton>().Clipped )
						{
							this.avatarList.ScrollToItem( i, 0.3f, UIAlignment.AnchorType.NotScroll );
						}
					}
					else
					{
						uIElemLineUpAvatar.SetSelected( false );
					}
				}
			}
		}
	}

	/// <summary>
	/// Two overloads route to one method: without a resource id it selects by list position, with
	/// one it highlights by ResourceId.
	/// </summary>
	private void SelectListItem( bool encourageSelected, bool skipScroll )
	{
		this.SelectListItem( encourageSelected, skipScroll, false, 0 );
	}
	
	private void SelectListItem( bool encourageSelected, bool skipScroll, int resourceId )
	{
		this.SelectListItem( encourageSelected, skipScroll, true, resourceId );
	}

	/// <summary>
	/// Treats the last list item as the cheer entry and sets its selected state, returning early
	/// when that item has no line-up element. Unless skipScroll is set or the player has no
	/// avatars, it either highlights by resource id or selects the last filled line-up slot and
	/// scrolls it into view when clipped or inactive.
	/// </summary>
	private void SelectListItem( bool encourageSelected, bool skipScroll, bool byResourceId, int resourceId )
	{
		UIListItemContainer uIListItemContainer = this.avatarList.GetItem( this.avatarList.Count - 1 ) as UIListItemContainer;
		if ( uIListItemContainer == null ) return;
		UIElemLineUpAvatar component = uIListItemContainer.gameObject.GetComponent<UIElemLineUpAvatar>();
		if ( component == null ) return;
		component.SetSelected( encourageSelected );
		if ( skipScroll || AttributeSource.GetPlayerAvatarList( this.player ).Count <= 0 )
		{
			return;
		}
		if ( encourageSelected )
		{
			if ( component.avatarIcon.GetComponent<UIButton>().Clipped || !component.gameObject.activeInHierarchy )
			{
				this.avatarList.ScrollToItem( this.avatarList.Count - 1, 0.3f, UIAlignment.AnchorType.NotScroll );
			}
		}
		if ( byResourceId )
		{
			this.HighlightAvatar( resourceId );
			return;
		}
		// The last filled slot sits at index avatar count minus 1, e.g. 4 avatars give item 3.
		uIListItemContainer = this.avatarList.GetItem( AttributeSource.GetPlayerAvatarList( this.player ).Count - 1 ) as UIListItemContainer;
		UIElemLineUpAvatar uIElemLineUpAvatar = ( UIElemLineUpAvatar )uIListItemContainer.Data;
		if ( !encourageSelected )
		{
			if ( uIElemLineUpAvatar.avatarIcon.GetComponent<UIButton>().Clipped || !uIElemLineUpAvatar.gameObject.activeInHierarchy )
			{
				this.avatarList.ScrollToItem( AttributeSource.GetPlayerAvatarList( this.player ).Count - 1, 0.3f, UIAlignment.AnchorType.NotScroll );
			}
		}
		if ( uIElemLineUpAvatar != null )
		{
			uIElemLineUpAvatar.SetSelected( !encourageSelected );
		}
	}
	#endregion

	/// <summary>
	/// Cheer is open when the player's level reaches the level configured for open-function id 17.
	/// </summary>
	private bool IsCheerOpen
	{
		get
		{
			return ClientServerCommon.ConfigDatabase.DefaultCfg.LevelConfig.GetPlayerLevelByOpenFunciton( 17 ) <= this.player.LevelAttrib.Level;
		}
	}

	/// <summary>
	/// Fills the cheer slots from the dictionary keyed by cheer position. An occupied slot shows
	/// its avatar, its open marker and its effect; an empty slot shows the closed marker and a
	/// blank icon.
	/// </summary>
	private void ShowCheerInfo()
	{
		this.UpdateEmptyLabels( true );
		Dictionary<int, WeldaNix.ClientClass.Avatar> dictionary = AttributeSource.GetCheerAvatarList( this.player );
		for ( int i = 0; i < this.encourageAvatarList.Count; i++ )
		{
			WeldaNix.ClientClass.Avatar cheerAvatar = null;
			if ( dictionary.TryGetValue( i, out cheerAvatar ) )
			{
				this.encourageAvatarList[ i ].SetData( cheerAvatar );
				this.encourageClosePosList[ i ].gameObject.SetActive( false );
				this.encourageOpenPosList[ i ].gameObject.SetActive( true );
				this.cheerActivedEffect[ i ].SetActive( true );
			}
			else
			{
				this.encourageClosePosList[ i ].gameObject.SetActive( true );
				this.encourageOpenPosList[ i ].gameObject.SetActive( false );
				this.cheerActivedEffect[ i ].SetActive( false );
				this.encourageAvatarList[ i ].SetIcon( UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn, null );
			}
		}
		// The totals for types 1, 5 and 6 start at "0" so that types missing from the cheered
		// attributes still show a value.
		UIElemTemplate.Inst.UpdateCenterTitleLabelText( this.encourageHP, 1, "0" );
		UIElemTemplate.Inst.UpdateCenterTitleLabelText( this.encourageAP, 5, "0" );
		UIElemTemplate.Inst.UpdateCenterTitleLabelText( this.encourageDP, 6, "0" );
		using ( Dictionary<int, double>.Enumerator enumerator = AttributeSource.GetCheeredAttribute( this.player ).GetEnumerator() )
		{
			while ( enumerator.MoveNext() )
			{
				KeyValuePair<int, double> current = enumerator.Current;
				string text = AttributeTextHelper.GetAttributeStringByType( current.Key, current.Value );
				switch ( current.Key )
				{
				case 1:
					this.encourageHP.Text = text;
					break;
				case 5:
					this.encourageAP.Text = text;
					break;
				case 6:
					this.encourageDP.Text = text;
					break;
				}
			}
		}
	}
	
	private void OnEncourageAvatarIconClick( UIButton btn )
	{
		this.ShowCheerPanel( true );
		this.SelectListItem( true, false );
	}

	private void ShowCheerPanel( bool showCheer )
	{
		this.SwitchCheerPanel( showCheer, true );
	}

	/// <summary>
	/// Toggles between the line-up and cheer views; the cheer view is refused while cheer is
	/// closed. moveCamera is false when the camera itself caused the switch, so it is not moved
	/// again.
	/// </summary>
	private void SwitchCheerPanel( bool showCheer, bool moveCamera )
	{
		showCheer = ( showCheer && this.IsCheerOpen );
		// Returning from the cheer view, shown by an inactive line-up root, sends the camera back
		// to the selected avatar's model.
		if ( moveCamera && !this.lineUpAvatarUIRoot.activeInHierarchy && !showCheer && this.selectedAvatarData != null )
		{
			this.cameraTranslate.CameraTranslateToAnim( this.selectedAvatarData.ResourceId );
		}
		this.lineUpAvatarUIRoot.SetActive( !showCheer );
		this.encourageAvatarUIRoot.SetActive( showCheer );
		this.avatarDetailListBtn.Hide( showCheer );
		if ( !showCheer )
		{
			this.UpdateEmptyLabels( false );
			Dictionary<int, WeldaNix.ClientClass.Avatar> dictionary = AttributeSource.GetCheerAvatarList( this.player );
			for ( int i = 0; i < this.encourageAvatarList.Count; i++ )
			{
				WeldaNix.ClientClass.Avatar cheerAvatar = null;
				if ( dictionary.TryGetValue( i, out cheerAvatar ) )
				{
					this.encourageClosePosList[ i ].gameObject.SetActive( false );
					this.encourageOpenPosList[ i ].gameObject.SetActive( true );
				}
				else
				{
					this.encourageClosePosList[ i ].gameObject.SetActive( true );
					this.encourageOpenPosList[ i ].gameObject.SetActive( false );
				}
			}
			this.cameraTranslate.FocusOnCenterAvatar();
		}
		else
		{
			this.ShowCheerInfo();
			if ( moveCamera )
			{
				this.cameraTranslate.MoveToLinkRange();
			}
		}
	}

	/// <summary>
	/// In cheer mode the six shared equipment and skill icons take ordinal labels, otherwise their
	/// empty-slot texts. All cheer names are first reset to the normal font color.
	/// </summary>
	private void UpdateEmptyLabels( bool cheerMode )
	{
		this.passiveSkillTop.emptyLabel.Text = LocalText.GetText(cheerMode ? "UIPnlAvatar_Label_First" : "EmptyIcon_PassiveSkill");
		this.passiveSkillMid.emptyLabel.Text = LocalText.GetText(cheerMode ? "UIPnlAvatar_Label_Third" : "EmptyIcon_PassiveSkill");
		this.passiveSkillBot.emptyLabel.Text = LocalText.GetText(cheerMode ? "UIPnlAvatar_Label_Fifth" : "EmptyIcon_PassiveSkill");
		this.weapon.emptyLabel.Text = LocalText.GetText(cheerMode ? "UIPnlAvatar_Label_Second" : "EmptyIcon_Weapon");
		this.armor.emptyLabel.Text = LocalText.GetText(cheerMode ? "UIPnlAvatar_Label_Fourth" : "EmptyIcon_Armor");
		this.ornament.emptyLabel.Text = LocalText.GetText(cheerMode ? "UIPnlAvatar_Label_Sixth" : "EmptyIcon_Ornament");
		using ( List<UIElemAssetIcon>.Enumerator enumerator = this.encourageAvatarList.GetEnumerator() )
		{
			while ( enumerator.MoveNext() )
			{
				UIElemAssetIcon current = enumerator.Current;
				encourageAvatarList[ this.encourageAvatarList.IndexOf( current ) ].assetNameLabel.ChangeFontColor( ColorTags.ColorFont );
			}
		}
		if ( !cheerMode )
		{
			return;
		}
		// Recolors as working each cheer avatar whose ResourceId is named by a type-1 requirement
		// that passes CheckAvatarAssemble. The requirement must belong to an assemble setting that
		// passes for one of the player's avatars.
		List<WeldaNix.ClientClass.Avatar> cheerAvatars = AttributeSource.GetCheerAvatars( this.player );
		List<int> activeIds = AttributeSource.GetGlobalAvatarCondition( this.player );
		using ( List<WeldaNix.ClientClass.Avatar>.Enumerator enumerator2 = AttributeSource.GetPlayerAvatarList( this.player ).GetEnumerator() )
		{
			while ( enumerator2.MoveNext() )
			{
				WeldaNix.ClientClass.Avatar current2 = enumerator2.Current;
				ClientServerCommon.AttributeCalculator.Avatar avatar = AttributeSource.GetAvatarAttribute( current2, this.player );
				using ( List<ClientServerCommon.AvatarConfig.AssembleSetting>.Enumerator enumerator3 = ClientServerCommon.ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById( current2.ResourceId ).assembleSettings.GetEnumerator() )
				{
					while ( enumerator3.MoveNext() )
					{
						ClientServerCommon.AvatarConfig.AssembleSetting current3 = enumerator3.Current;
						if ( !ClientServerCommon.ConfigDatabase.DefaultCfg.AttributeCalculator.CheckAvatarAssemble( current3, avatar, activeIds ) )
						{
							continue;
						}
						List<int> list = new List<int>();
						using ( List<ClientServerCommon.AvatarConfig.AssembleSetting.Requirement>.Enumerator enumerator4 = current3.requirements.GetEnumerator() )
						{
							while ( enumerator4.MoveNext() )
							{
								ClientServerCommon.AvatarConfig.AssembleSetting.Requirement current4 = enumerator4.Current;
								if ( current4.type != 1 )
								{
									continue;
								}
								if ( !ClientServerCommon.ConfigDatabase.DefaultCfg.AttributeCalculator.CheckAvatarAssemble( current4, avatar, activeIds ) )
								{
									continue;
								}
								// A resource id named by several requirements of one setting is
								// kept only once.
								if ( !list.Contains( current4.value ) )
								{
									list.Add( current4.value );
								}
							}
						}
						using ( List<WeldaNix.ClientClass.Avatar>.Enumerator cheerEnumerator = cheerAvatars.GetEnumerator() )
						{
							while ( cheerEnumerator.MoveNext() )
							{
								WeldaNix.ClientClass.Avatar current5 = cheerEnumerator.Current;
								if ( list.Contains( current5.ResourceId ) )
								{
									// CheerPosition is used as the index into encourageAvatarList,
									// so positions must stay within that list.
									this.encourageAvatarList[ current5.CheerPosition ].assetNameLabel.ChangeFontColor( ColorTags.ColorFontWork );
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Runs each frame: when the scroller's x value differs from the camera's stored old value, the
	/// effects are hidden while the scroller is touched or changing row and shown otherwise.
	/// Nothing changes when the x value has not moved or the scroller is missing.
	/// </summary>
	private void Update()
	{
		if ( this.cameraTranslate == null || this.cameraTranslate.scroller == null )
		{
			return;
		}
		Vector2 current = this.cameraTranslate.scroller.scrollValue;
		if ( Mathf.Approximately( current.x, this.cameraTranslate.oldScrollValue.x ) )
		{
			return;
		}
		if ( this.cameraTranslate.scroller.changedSomeRow || this.cameraTranslate.scroller.isTouched )
		{
			for ( int i = 0; i < this.particleEffects.Count; i++ )
			{
				this.particleEffects[ i ].renderer.enabled = false;
			}
		}
		else
		{
			for ( int j = 0; j < this.particleEffects.Count; j++ )
			{
				this.particleEffects[ j ].renderer.enabled = true;
			}
		}
	}
}
