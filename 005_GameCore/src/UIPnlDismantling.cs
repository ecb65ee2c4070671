/*
 * Lets the player place up to three unequipped pieces of equipment into slots for melting, and
 * asks the server for either a preview of the result or the melt itself. strEquipGuid holds the
 * chosen guids and is shared by every action: UpdateEquipItem rebuilds it from a guid list,
 * RefreshEquipItem empties it, and the preview, melt and chooser actions read it. OnSetBtnClick
 * auto-fills the free slots from the player's equipment. ShowConsumableRewardPreview opens a
 * dialog whose button is wired to OnDismantlingBtnClick, which sends the melt request.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;
using GameCore;

public class UIPnlDismantling : UIModule
{
    const float MeltParticleTime = 1.2f;

	public UIElemAssetIcon[] equipIcons;
	public SpriteText[] textEquipName;
    public UIBox[] textNameBg;

	/// <summary>
	/// Guids of the equipment currently shown in the slots, in slot order.
	/// </summary>
	List<string> strEquipGuid = new List<string>();


	private void RefreshEquipItem()
	{
		strEquipGuid.Clear();
		for (int i = 0; i < equipIcons.Length; i++)
		{
			equipIcons[i].SetIcon(UIElemTemplate.Inst.iconBorderTemplate.iconAddBgBtn, string.Empty);
			textEquipName[i].Text = string.Empty;
            textNameBg[i].gameObject.SetActive(true);
		}        
	}

	/// <summary>
	/// Expects guids to fit within equipIcons, textEquipName and textNameBg, which are indexed in
	/// parallel; slots past the last guid get the empty add icon and show their name background
	/// again.
	/// </summary>
	public void UpdateEquipItem(List<string> guids)
    {
        strEquipGuid.Clear();
        for (int i = 0; i < guids.Count; i++)
        {
            Equipment equipment = SysLocalDataBase.LocalDataBase.LocalPlayer.SearchEquipment(guids[i]);
            equipIcons[i].SetData(equipment);
            textEquipName[i].Text = AttributeTextHelper.GetName(equipment.ResourceId);
            textNameBg[i].gameObject.SetActive(false);
            strEquipGuid.Add(equipment.Guid);
        }
        for (int i = guids.Count; i < equipIcons.Length; i++)
        {
            equipIcons[i].SetIcon(UIElemTemplate.Inst.iconBorderTemplate.iconAddBgBtn, string.Empty);
            textEquipName[i].Text = string.Empty;
            textNameBg[i].gameObject.SetActive(true);
        }
	}

    public void ShowConsumableRewardPreview(List<Consumable> consumables)
    {
        // Each consumable becomes one reward entry carrying its id and amount, and all entries go
        // into a single gift for the preview dialog.
        List<ClientServerCommon.Reward> reward = new List<ClientServerCommon.Reward>();
        foreach (Consumable consumable in consumables)
        {
            ClientServerCommon.Reward r = new ClientServerCommon.Reward();
            r.id = consumable.Id;
            r.count = consumable.Amount;
            reward.Add(r);
        }

        string title = LocalText.GetText("UIPnlDismantling_Reward_Title");
        string tipText = LocalText.GetText("UIPnlDismantling_Reward_Tip");
        string cbutText = LocalText.GetText("UIPnlDismantling_Reward_BtnText");

        List<UIDlgShopGiftPreview.sGiftData> gifts = new List<UIDlgShopGiftPreview.sGiftData>();
        gifts.Add(new UIDlgShopGiftPreview.sGiftData(reward));
        // This panel and the method name OnDismantlingBtnClick are passed as the target for the
        // dialog's button.
        SysUIEnv.UIManager.ShowUIModule(_UIType.UIDlgShopGiftPreview, new object[] { gifts,
            title,
            tipText,
            cbutText,
            this, "OnDismantlingBtnClick" });
    }

    void OnDismantlingBtnClick(UIButton btn)
    {
        GameContext.RequestSender.Send(new EquipmentMeltRequest(strEquipGuid));
    }

    void OnRuleBtnClick(UIButton btn)
    {
        string ruleDsecText = string.Empty;
        List<MeltConfig.RuleDesc> descList = ConfigDatabase.DefaultCfg.MeltConfig.ruleDescs;
        // Descriptions are joined with newlines between them; an empty list leaves the text empty.
        if (descList.Count > 0)
        {
            ruleDsecText += descList[0].desc;
            for (int i = 1; i < descList.Count; i++)
            {
                ruleDsecText += "\n";
                ruleDsecText += descList[i].desc;
            }
        }

        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgExplanation), new object[] { LocalText.GetText("UIPnlDismantling_UIDlgExplanation_Title"), ruleDsecText });
    }

    void OnPreViewClick(UIButton btn)
    {
        if (strEquipGuid.Count <= 0)
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UIPnlDismantling_NotPreViewEquip") });
            return;
        }

        GameContext.RequestSender.Send(new PreviewMeltResultRequest(strEquipGuid));
    }

    IEnumerator OnMeltParticleOver(WeldaNix.ClientClass.Reward specialReward)
    {
        WeldaNix.ClientClass.Reward reward = specialReward;
        string desc = LocalText.GetText(ConfigDatabase.DefaultCfg.ExceptionConfig.GetExceptionById(-9994).description);
        UIPnlTip.EatInPotionInfo potion = new UIPnlTip.EatInPotionInfo(reward, desc);


        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTip), new object[] { new RewardTipInfo(reward, string.Empty,
                    RewardTipInfo.ShowRewardAction.Default, potion), 2.0f });
        
        yield break;
    }

	void OnSetBtnClick(UIButton btn)
	{
		// Three is the slot limit, used both here and in the fill loop below.
		if (strEquipGuid.Count >= 3)
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UIPnlDismantling_CannotSetEquip") });

			return;
		}

		List<Equipment> equipments = new List<Equipment>();
		foreach (Equipment equipment in SysLocalDataBase.LocalDataBase.LocalPlayer.Equipments)
		{
			int qualityLevel = ConfigDatabase.DefaultCfg.EquipmentConfig.GetEquipmentById(equipment.ResourceId).qualityLevel;
			// A candidate must be unequipped, reach the configured quality limit and not already
			// be in the list.
			if (equipment.IsEquipped() == false && qualityLevel >= ConfigDatabase.DefaultCfg.MeltConfig.availableEquipStarLimit && equipments.Contains(equipment) == false)
				equipments.Add(equipment);
		}

		if (equipments.Count > 0)
			equipments.Sort(AvatarComparer.CompareEquipment);

		List<string> guids = new List<string>();
		foreach (string str in strEquipGuid)
        {
			guids.Add(str);
		}
		int index = 0, addCount = 0;
		// New picks go to index guids.Count - strEquipGuid.Count + addCount, where addCount counts
		// sorted entries that were already chosen. Example with strEquipGuid [A] and sorted
		// candidates [B, A, C]: B goes to 1-1+0=0, giving [B, A]; A is already present, so
		// addCount becomes 1; C goes to 2-1+1=2, giving [B, A, C].
		while (guids.Count < 3 && index < equipments.Count)
		{
			if (!guids.Contains(equipments[index].Guid))
			{
				guids.Insert(guids.Count - strEquipGuid.Count + addCount, equipments[index].Guid);
			}
			else
            {
				addCount++;
			}
			index++;
		}
		// An empty list here means nothing was chosen before and no candidate qualified, so a tip
		// is shown instead.
		if (guids.Count > 0)
		{
			UpdateEquipItem(guids);
		}
        else
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UIPnlDismantling_NotAvailableEquip") });
        }
	}

	void OnSelectAvatarClick(UIButton btn)
	{
        // The chooser receives the strEquipGuid list object itself, not a copy.
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlMeltChooseCard), new object[] { UIPnlMeltChooseCard.CardType.Equipment, strEquipGuid });
	}
}
