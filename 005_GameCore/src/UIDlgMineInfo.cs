/*
 * Shows one mine's details and sets up its two buttons based on who holds the mine. OnShow passes
 * param[0] as the mine id to ShowMine. ShowMine stores that id, reads the mine's live data and its
 * config, and builds the effect, friend, output, remaining and bonus texts. An unowned mine shows
 * zeros, a rob button and a close button. On an owned mine, the first button fetches when the
 * local player is the owner and robs otherwise. The second button then asks for the owner's
 * lineup. Each handler reads the mine id back from its button's Data.
 */
using System;
using UnityEngine;
using WeldaNix;
using ClientServerCommon;
using Protocols;
using WeldaNix.UI;
using WeldaNix.ClientClass;
using GameCore;

/// <summary>
/// Script for TDC UIDlgMineInfo
/// </summary>
public class UIDlgMineInfo : UIModule
{
	public UIButton robBtn = null;
	public UIButton formatBtn = null;
	public UIElemAssetIcon icon_avatar = null;
	
	public SpriteText text_robBtn = null;
    public SpriteText text_title = null;

	public SpriteText text_avatar = null;
	public SpriteText text_hostName = null;
	public SpriteText text_friendName = null;
    public SpriteText text_outputSilver = null;
	public SpriteText text_restSilver = null;
	public SpriteText text_addition = null; 
    public SpriteText text_atkAdd = null;
	public SpriteText text_defAdd = null;
	public SpriteText text_hpAdd = null;
	public SpriteText text_effect = null;
	public SpriteText text_time = null;
    /// <summary>
    /// Uses the first MONEY buff in the mine's config. It returns 0 when the mine has no live data,
    /// has no MONEY buff, or has a value or interval of zero. Otherwise it counts whole intervals
    /// since the last occupy, using integer division, and multiplies by the buff value. For
    /// example, 150 minutes is 9,000,000 ms, and a 60-minute interval is 3,600,000 ms, which gives
    /// 2 intervals. With a value of 10 that makes 20.
    /// </summary>
    long FetchableMoney { get{ 
        MineInfo mineData = SysLocalDataBase.LocalDataBase.LocalPlayer.MineData.GetMineInfoById(mineId);
        if (mineData == null)
            return 0;

        float buffValue = 0;
        int buffTimeDetlaMins = 1;
        foreach (MineConfig.RewardBuff buff in ConfigDatabase.DefaultCfg.MineConfig.GetMineById(mineId).rewardBuffs)
        {
            if(buff.buffType == (int)BuffType.MONEY){
                buffValue = buff.value;
                buffTimeDetlaMins = buff.timeDeltaMins;
                break;
            }
        }

        if (buffValue == 0 || buffTimeDetlaMins == 0)
            return 0;
        return (long)(((mineData.Time - mineData.LastOccupyTime) / (60*1000*buffTimeDetlaMins)) * buffValue);
    } }
	/// <summary>
	/// ShowMine sets this id. FetchableMoney reads it, so the property only gives the right mine
	/// after ShowMine has run.
	/// </summary>
	int mineId;
    #region UIModuleBase method override

    public override bool OnShow(_UILayer layer, params object[] param )
	{
        if (!base.OnShow(layer, param))
        {
            return false;
        }

        ShowMine((int)param[0]);

		return true;
	}

    #endregion

    #region logic method

    public void ShowMine(int mineId)
    {
        // This must be stored before FetchableMoney is read below, because the property looks up
        // the mine by this field.
        this.mineId = mineId;
        MineInfo mineData = SysLocalDataBase.LocalDataBase.LocalPlayer.MineData.GetMineInfoById(mineId);
        PlayerRecord owner = mineData.Owner;
        PlayerRecord[] assist = mineData.AssistFriends.ToArray();

        // mine config
        MineConfig.Mine mineConfig = ConfigDatabase.DefaultCfg.MineConfig.GetMineById(mineId);
        string effectstr = string.Empty;
        // Every reward buff's formatted text is joined with no separator in between. With no buffs
        // the effect text is empty.
        if(mineConfig.rewardBuffs.Count>0){
            effectstr = LocalText.Format(mineConfig.rewardBuffs[0]);
            for(int i = 1;i<mineConfig.rewardBuffs.Count;i++){
                effectstr += LocalText.Format(mineConfig.rewardBuffs[i]);
            }
        }

        // reward buff
        MineConfig.RewardBuff rewardBuff = null;
        // Picks the last MONEY buff. It stays null if the config has none, and rewardBuff.type is
        // read further down only when it is set.
        GetRewardBuffOfMine(mineConfig,out rewardBuff);

        // A single bonus value is used. It is later shown for attack, defense and HP alike.
        double defAdd = AvatarStats.GetMineBuffAttr(mineData);
        long timeout = FetchableMoney;
        // Output is raised to at least the amount already fetched, so the remaining amount is
        // never negative. For example, fetchable 20 and fetched 25 gives output 25 and remaining
        // 0.
        timeout = timeout <= mineData.FetchedMoney ? mineData.FetchedMoney : timeout; 
        long resMoney = timeout - mineData.FetchedMoney;

        string friendNames = string.Empty;
        // Assist friends' names are joined with a localized separator. The first name has no
        // separator before it.
        if(assist.Length>0){
            friendNames = assist[0].PlayerName;
            for(int i = 1;i<assist.Length;i++){
                friendNames += LocalText.GetText("UIDlgMineInfo_FriendNameSpace") + assist[i].PlayerName;
            }
        }

        text_title.Text = AttributeTextHelper.GetName(mineId);
        text_effect.Text = LocalText.GetText("UIDlgMineInfo_InfoEffect",effectstr);
        text_friendName.Text = LocalText.GetText("UIDlgMineInfo_InfoFriends",friendNames);
        text_addition.Text = LocalText.GetText("UIDlgMineInfo_InfoAddition");

        // When the config has no MONEY buff, the resource type label is empty.
        string resTypeStr = rewardBuff != null ? AttributeTextHelper.GetName(rewardBuff.type) : string.Empty;
        
        // player mine infos
        if(owner == null){
            // This is the unowned branch. It shows the mine's own name and icon, zero amounts,
            // empty bonus texts, a rob button and a close button.
            text_hostName.Text = LocalText.GetText("UIDlgMineInfo_InfoHost");
            text_avatar.Text = AttributeTextHelper.GetName(mineId);

            text_outputSilver.Text = LocalText.GetText("UIDlgMineInfo_InfoOutputSilver",resTypeStr,"0");
            text_restSilver.Text = LocalText.GetText("UIDlgMineInfo_InfoRestSilver",resTypeStr,"0");

            text_atkAdd.Text =
            text_hpAdd.Text =
            text_defAdd.Text = string.Empty;
            
            text_time.Text = LocalText.GetText("UIDlgMineInfo_InfoTime");

            icon_avatar.SetData(mineId);

            text_robBtn.Text = LocalText.GetText("UIDlgMineInfo_InfoRob");
            robBtn.scriptWithMethodToInvoke = this;
            robBtn.methodToInvoke = "OnRobClick";
            robBtn.Data = mineId;


            formatBtn.Text = LocalText.GetText("UICtrl_Btn_Close");
            formatBtn.scriptWithMethodToInvoke = this;
            formatBtn.methodToInvoke = "OnCloseBtn";

        }
        else
        {
            text_hostName.Text = LocalText.GetText("UIDlgMineInfo_InfoHost") + owner.PlayerName;
            text_avatar.Text = owner.PlayerName;

            text_outputSilver.Text = LocalText.GetText("UIDlgMineInfo_InfoOutputSilver",resTypeStr,timeout);
            text_restSilver.Text = LocalText.GetText("UIDlgMineInfo_InfoRestSilver",resTypeStr,resMoney);

            // The sign of the bonus picks the buff or debuff text key, and only its absolute value
            // is shown. Attack and HP then copy the defense text.
            text_defAdd.Text = LocalText.GetText(defAdd>=0 ? "UIPnlMine_BuffAttr" : "UIPnlMine_DeBuffAttr",Mathf.Abs((float)defAdd));
            text_atkAdd.Text =
            text_hpAdd.Text = text_defAdd.Text;
            
            long startTimeDiff = mineData.Time - mineData.LastOccupyTime;
            // Elapsed time is clamped at 0 when the live time is earlier than the last occupy
            // time.
            text_time.Text = LocalText.GetText("UIDlgMineInfo_InfoTime") + LocalText.GetText(startTimeDiff<0 ? 0 : startTimeDiff);


            icon_avatar.SetData(owner.Datas[2]);

            // Only the owner sees Fetch. Everyone else sees Rob on the same button.
            if(owner.PlayerId == SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId){
                text_robBtn.Text = LocalText.GetText("UIDlgMineInfo_InfoGet");
                robBtn.scriptWithMethodToInvoke = this;
                robBtn.methodToInvoke = "OnFetchClick";
            }
            else{
                text_robBtn.Text = LocalText.GetText("UIDlgMineInfo_InfoRob");
                robBtn.scriptWithMethodToInvoke = this;
                robBtn.methodToInvoke = "OnRobClick";
            }
            robBtn.Data = mineId;

            formatBtn.Text = LocalText.GetText("UIDlgMineInfo_ViewAvatar");
            formatBtn.scriptWithMethodToInvoke = this;
            formatBtn.methodToInvoke = "OnFormatBtn";
            formatBtn.Data = mineId;
        }
    }

    #endregion

    #region button onclick

    public void OnCloseBtn(UIButton btn)
    {
        HideSelf();
    }

    public void OnRobClick(UIButton btn){
        MineInfo mineData = SysLocalDataBase.LocalDataBase.LocalPlayer.MineData.GetMineInfoById((int)btn.Data);
        // On an unowned mine, 0 is sent in place of an owner id.
        GameContext.RequestSender.Send(new RobMineRequest((mineData.Owner != null ? mineData.Owner.PlayerId : 0) , (int)btn.Data));
    }

    public void OnFetchClick(UIButton btn){
        // The fetch request carries no mine id.
        GameContext.RequestSender.Send(new FetchMineRequest());
    }

    public void OnFormatBtn(UIButton btn)
    {
        // A button with no Data does nothing. A lineup request is sent only while the mine has an
        // owner.
        if (btn.Data == null)
        {
            return;
        }

        MineInfo mineData = SysLocalDataBase.LocalDataBase.LocalPlayer.MineData.GetMineInfoById((int)btn.Data);
        if(mineData.Owner != null){
            GameContext.RequestSender.Send(new LineupRequest(mineData.Owner.PlayerId, (int)btn.Data));
        }
    }
    #endregion

    # region Helper Func

    void GetRewardBuffOfMine(MineConfig.Mine mineConfig, out MineConfig.RewardBuff rewardBuff){
        rewardBuff = null;
        foreach (MineConfig.RewardBuff buff in mineConfig.rewardBuffs)
        {
            if (buff.buffType == (int)BuffType.MONEY)
            {
                rewardBuff = buff;
            }
        }
    }
    #endregion
}
