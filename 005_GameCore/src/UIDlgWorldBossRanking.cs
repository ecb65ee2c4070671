/*
 * Fills the world boss result dialog from a rank-and-reward record and an optional friend feed.
 * Fill resets the view and sets the last-hit and lucky-player rows, the local rank and reward, and
 * the friend reward total. It then starts FillList, which a frame later adds one pooled row per
 * ranking record. The friend records are kept on showFriendFeedDetailBase for the detail button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using Protocols;
using ClientCommon;
using ClientClass;
using ClientHelper;
using GameCore;

public class UIDlgWorldBossRanking : UIModule
{
    public UIChildLayoutControl rewardLayoutControl;	
	public SpriteText lastDamagePlayerNameLabel;
    public UIBox lastDamageCountBox;
    public SpriteText lastLuckyPlayerNameLabel;
    public UIBox lastLuckyRewardBox;
    public SpriteText noLastDamageLabel;
    public SpriteText noLastLuckyPlayerLabel;
    
	public UIScrollList rankingScroll;
    public GameObjectPool rankingPool;
	public SpriteText noRankRecordsLabel;
	
	public SpriteText localPlayerRankLabel;
	public SpriteText localPlayerRewardLabel;    
	
	public SpriteText friendFeedRewardLabel;
    public AutoSpriteControlBase showFriendFeedDetailBase;
	    
	public override bool OnShow(_UILayer layer, params object[] objs)
	{
	    if (!base.OnShow(layer, objs))
	        return false;

        // Both arguments are cast with as, so a second argument of another type arrives as null
        // and takes the zero-reward branch in Fill.
        Fill(objs[0] as WorldBoss_RankAndReward, objs[1] as WorldBoss_FriendFeed);
	    
	    return true;
	}
	
	private void ClearList()
    {
        StopCoroutine("FillList");
        rankingScroll.ClearList(false);
        rankingScroll.ScrollPosition = 0.0f;
        // Resetting Data keeps friend records from a previous show from carrying over when the new
        // feed is empty.
        showFriendFeedDetailBase.Data = null;
    }	
	
	/// <summary>
	/// The local rank is shown as SelfRank + 1, clamped at 0, so a SelfRank of 0 shows as 1 and -1
	/// shows as 0.
	/// </summary>
	private void Fill(WorldBoss_RankAndReward rankAndReward, WorldBoss_FriendFeed friendFeed)
	{
	    ClearList();
	    
	    // --- 最后伤害和击杀   
	    rewardLayoutControl.HideChildObject(lastDamagePlayerNameLabel.gameObject, true);
        rewardLayoutControl.HideChildObject(lastLuckyPlayerNameLabel.gameObject, true);        
        
        noRankRecordsLabel.Hide(true);
        // The two "none" labels show together only when neither a last-hit nor a lucky player
        // exists. If just one exists, both stay hidden and the missing row is simply left out.
        if (!BossResultView.HasLastDamagePlayer(rankAndReward) && !BossResultView.HasLastLuckyPlayer(rankAndReward))
        {
            noLastDamageLabel.Hide(false);
            noLastLuckyPlayerLabel.Hide(false);
        }
        else
        {
            noLastDamageLabel.Hide(true);
            noLastLuckyPlayerLabel.Hide(true);
        }
        
        if (BossResultView.HasLastDamagePlayer(rankAndReward))
        {
            rewardLayoutControl.HideChildObject(lastDamagePlayerNameLabel.gameObject, false);            
            lastDamagePlayerNameLabel.Text = LocalText.GetText("UIWorldBoss_LastAttach", ColorTags.Gold, BossResultView.GetLastDamagePlayerName(rankAndReward), ColorTags.PureWhite);
            lastDamageCountBox.Text = BossResultView.GetLastDamage(rankAndReward).ToString();            
        }
        
        if (BossResultView.HasLastLuckyPlayer(rankAndReward))
        {
            rewardLayoutControl.HideChildObject(lastLuckyPlayerNameLabel.gameObject, false);                    
            lastLuckyPlayerNameLabel.Text = LocalText.GetText("UIWorldBoss_LastLuckyReward", ColorTags.Gold, BossResultView.GetLastLuckyPlayerName(rankAndReward), ColorTags.PureWhite);
            lastLuckyRewardBox.Text = BossResultView.GetLastLuckyPlayerCumulativeReward(rankAndReward).ToString();
        }
        
        // --- 伤害排行  
	    localPlayerRankLabel.Text = LocalText.GetText("UIWorldBoss_LocalPlayRank", Math.Max(0, rankAndReward.SelfRank + 1).ToString());
	    // Without a self record the reward shows 0; otherwise it is the record's Datas[1].
	    if (rankAndReward.SelfPlayerRecord == null)
	        localPlayerRewardLabel.Text = "0";
	    else
	        localPlayerRewardLabel.Text = rankAndReward.SelfPlayerRecord.Datas[1].ToString();
	        
	    // Only a non-empty friend list is stored for the detail button and summed; every other
	    // case shows a friend reward of 0.
	    if (friendFeed != null && friendFeed.FriendRecords != null && friendFeed.FriendRecords.Count > 0)
	    {
	        showFriendFeedDetailBase.Data = friendFeed.FriendRecords;
	        
	        int reward = 0;
	        foreach (PlayerRecord r in friendFeed.FriendRecords)
	        {
	            // Each friend's Datas[0] is added, e.g. values 10, 20 and 5 give a friend reward
	            // of 35.
	            reward += r.Datas[0];
	        }
	        
            friendFeedRewardLabel.Text = reward.ToString();
        }
        else
	        friendFeedRewardLabel.Text = "0";
	    
	    // ClearList stops this coroutine by the same name if Fill runs again before it finishes.
	    StartCoroutine("FillList", rankAndReward);
	}
	
	///填充排行列表
	private IEnumerator FillList(WorldBoss_RankAndReward rankAndReward)
	{
        yield return null;  // wait for next frame
        
        if(rankAndReward.RankRecords == null || rankAndReward.RankRecords.Count <= 0)
	    {
	        noRankRecordsLabel.Hide(false);
	        yield break;
	    }
	    
	    for(int i = 0; i < rankAndReward.RankRecords.Count; ++i)
	    {
		    UIElemWorldRankingItem item = rankingPool.AllocateItem().GetComponent<UIElemWorldRankingItem>();
		    // Rank is the one-based position in the order received; unlike the friend dialog,
		    // nothing is sorted here.
		    item.BindRankingWithPercent(rankAndReward.RankRecords[i], i + 1, rankAndReward.BossInfo.HpMax);
		    rankingScroll.InsertItem(item.gameObject);		
	    }
	    
	    if (rankingScroll.Count <= 0)
	        noRankRecordsLabel.Hide(false);
	}
	
	private void OnClickFriendFeedDetail(UIButton btn)
	{
	    // Passes the button's Data as the first argument, which UIDlgWorldBossFriendFeed.OnShow
	    // reads as its record list.
	    SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgWorldBossFriendFeed), btn.Data);
	}
	
	private void OnClickClose(UIButton btn)
	{
	    HideSelf();
	}

}
