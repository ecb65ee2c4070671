/*
 * Shows the tower as a scrolling stack of stair items and animates the player's avatar climbing
 * from an old layer to a new one. Initialize binds the attack buttons to the configured challenges
 * and hides any buttons left over. OnShow starts FillList from the current layer, or from args[0]
 * with args[1] as the target layer. FillList inserts the stairs, places the avatar on the bottom
 * stair and, when the target is higher, locks input and starts ClimbFloors. ClimbFloors restarts
 * itself once per step and unlocks input when it finishes. OnHide stops the fill, clears the list,
 * resets the layer and avatar fields and unlocks input.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;
using GameCore;

public class UIPnlTowerAttack : UIModule
{
    const int START_DOCK_INDEX = 1;

    public UIScrollList scrollList;
    public GameObjectPool objectPool;
    public List<UIButton> attackOptions;
    public List<SpriteText> attackRewards;

    /// <summary>
    /// ClimbFloors moves this to the next list item when the current stair has no floor left, so it
    /// always points at the stair that holds the avatar.
    /// </summary>
    UIElemTowerAttackStair currentDockItem;//停靠的item

    /// <summary>
    /// A value of 0 means not looked up yet; FillList fills it once per show and OnHide resets it.
    /// </summary>
    int avatarId;//主公自己的avatar

    /// <summary>
    /// Both layers stay -1 when the panel is shown without args, so the check newLayer &gt;
    /// oldLayer in FillList fails and no climb is started.
    /// </summary>
    int oldLayer = -1;//扫荡上一层的Layer
    int newLayer = -1;//扫荡到达的Layer

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        // attackCount carries over into the second loop. The first loop pairs buttons with
        // challenges by index up to the shorter count, and the second hides the rest. With 3
        // buttons and 2 challenges, buttons 0 and 1 are configured and button 2 is hidden.
        int attackCount = 0;
        while (attackCount < attackOptions.Count && attackCount < ClientServerCommon.ConfigDatabase.DefaultCfg.TowerConfig.challenges.Count)
        {
            SetAttackOptionConfig(attackCount, ClientServerCommon.ConfigDatabase.DefaultCfg.TowerConfig.challenges[attackCount]);
            ++attackCount;
        }

        while (attackCount < attackOptions.Count)
        {
            SetAttackOptionConfig(attackCount, false);
            ++attackCount;
        }

        return true;
    }

    public override bool OnShow(_UILayer preLayer, params object[] args)
    {
        if (!base.OnShow(preLayer, args))
            return false;

        // With no args the tower is built at the player's current layer and nothing is animated.
        // Otherwise the list starts at the old layer, and FillList later climbs it to the new
        // layer.
        if (args.Length <= 0)
            StartCoroutine("FillList", SysLocalDataBase.LocalDataBase.LocalPlayer.TowerInfo.CurrentLayer);
        else
        {
            oldLayer = (int)args[0];
            newLayer = (int)args[1];
            StartCoroutine("FillList", oldLayer);
        }

        return true;
    }

    public override void OnHide()
    {
        base.OnHide();
        // Stopping the fill before clearing keeps a pending FillList from inserting stairs into
        // the list after it has been emptied.
        StopCoroutine("FillList");
        scrollList.ClearList(false);
        scrollList.ScrollListTo(0.0f);
        avatarId = 0;

        oldLayer = -1;
        newLayer = -1;

        UIManager.Instance.EnableInputSystem();//ClimbFloors中有锁定屏幕的操作，如果没有走到DisableInputSystem就切走了，那么就会造成屏幕一直被锁定，这里统一做了解决处理

    }

    void OnBackBtnClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(577);
    }

    void OnLineUpBtnClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(265);
    }

    //显示初始的几楼
    IEnumerator FillList(int startLayer)
    {
        // Waits one frame after OnShow before any stair is inserted.
        yield return null;

        //底层的假楼层
        UIListItemContainer item = objectPool.AllocateItem().GetComponent<UIListItemContainer>();
        UIElemTowerAttackStair stair = item.gameObject.GetComponent<UIElemTowerAttackStair>();
        // This bottom stair sits one layer below startLayer and has no NPCs. The avatar is spawned
        // on it further down.
        stair.SetupStairs(UIElemTowerAttackStair.StairMode.Clear, startLayer - 1, 0);
        item.Data = stair;
        scrollList.InsertItem(item);

        // i outlives the loop because the final item's layer and count are derived from it. With
        // displayNpcCount 5, i is 1, 3, 5, giving layers startLayer+1, +3, +5 with counts 1, 2, 3;
        // the final item then gets layer startLayer+7 and 4. With 0, there are no NPC stairs and the
        // final item is at startLayer+1 with count 1.
        int i = 1;
        for (; i <= ClientServerCommon.ConfigDatabase.DefaultCfg.TowerConfig.displayNpcCount; i += 2)
        {
            UIListItemContainer npcItem = objectPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemTowerAttackStair npcStair = npcItem.gameObject.GetComponent<UIElemTowerAttackStair>();
            npcStair.SetupStairs(UIElemTowerAttackStair.StairMode.Populate, startLayer + i, (i + 1) / 2);
            npcItem.Data = npcStair;
            scrollList.InsertItem(npcItem);
        }

        UIListItemContainer finalItem = objectPool.AllocateItem().GetComponent<UIListItemContainer>();
        UIElemTowerAttackStair finalStair = finalItem.gameObject.GetComponent<UIElemTowerAttackStair>();
        finalStair.SetupStairs(UIElemTowerAttackStair.StairMode.Clear, startLayer + i, (i + 1) / 2);
        finalItem.Data = finalStair;
        scrollList.InsertItem(finalItem);

        // The lookup runs only while avatarId is unset. If several avatars are at BattlePosition
        // 0, the last one in the list wins. If none is, avatarId stays 0.
        if (avatarId <= 0)
        {
            for (int index = 0; index < SysLocalDataBase.LocalDataBase.LocalPlayer.Avatars.Count; ++index)
            {
                if (SysLocalDataBase.LocalDataBase.LocalPlayer.Avatars[index].BattlePosition == 0)
                {
                    avatarId = SysLocalDataBase.LocalDataBase.LocalPlayer.Avatars[index].ResourceId;
                }
            }
        }

        currentDockItem = stair;
        currentDockItem.SpawnAvatar(avatarId, startLayer);

        // Input stays locked until ClimbFloors reaches newLayer or runs out of list items.
        if (newLayer > oldLayer)
        {
            UIManager.Instance.DisableInputSystem();
            StartCoroutine("ClimbFloors", oldLayer);
        }
    }

    /// <summary>
    /// Inserts one stair, set up the same way as each stair in FillList.
    /// </summary>
    void AddList(UIElemTowerAttackStair.StairMode stairType, int layer, int npcNum)
    {
        UIListItemContainer item = objectPool.AllocateItem().GetComponent<UIListItemContainer>();
        UIElemTowerAttackStair stair = item.gameObject.GetComponent<UIElemTowerAttackStair>();
        stair.SetupStairs(stairType, layer, npcNum);
        item.Data = stair;
        scrollList.InsertItem(item);
    }

    /// <summary>
    /// Each call does a single step and then starts a new copy of itself. A climb waits
    /// secondsPerFloor and advances the layer. A hand-off to the next stair keeps the layer and
    /// tries again. From 10 to 12: call(10) climbs, call(11) climbs, call(12) unlocks input and
    /// stops.
    /// </summary>
    IEnumerator ClimbFloors(int currentLayer)
    {
        yield return null;

        if (currentLayer >= newLayer)
        {
            UIManager.Instance.EnableInputSystem();
            yield break;
        }

        if (currentDockItem.HasNextFloor)
        {
            scrollList.ScrollToItem(currentDockItem.container, 1.0f);

            currentDockItem.StartClimb();
            yield return new WaitForSeconds(currentDockItem.secondsPerFloor);

            StartCoroutine("ClimbFloors", currentLayer + 1);
        }
        else
        {
            // At the last list item the climb ends with input unlocked, even if newLayer was not
            // reached.
            if (currentDockItem.ListIndex + 1 >= scrollList.Count)
            {
                UIManager.Instance.EnableInputSystem();
                yield break;
            }

            UIListItemContainer nextItem = scrollList.GetItem(currentDockItem.ListIndex + 1) as UIListItemContainer;
            UIElemTowerAttackStair stair = nextItem.Data as UIElemTowerAttackStair;
            // The avatar is released before it is spawned on the next stair, so only one stair
            // holds it at a time.
            currentDockItem.ReleaseAvatar();

            stair.SpawnAvatar(avatarId, currentLayer);
            currentDockItem = stair;

            StartCoroutine("ClimbFloors", currentLayer);
        }
    }

    void OnSingleAttackBtnClick(UIButton btn)
    {
        // Data holds the Challenge set by SetAttackOptionConfig. A button without one does
        // nothing, and a configured button sends that challenge's layer count.
        TowerConfig.Challenge challenge = btn.Data as TowerConfig.Challenge;
        if (challenge == null)
            return;

        GameContext.RequestSender.Send(new TowerAttackRequest(challenge.layers));
    }

    void OnNPCIconClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(582, btn.Data);
    }

    void SetAttackOptionConfig(int index, ClientServerCommon.TowerConfig.Challenge challenge)
    {
        // A null challenge leaves the button's visibility and text unchanged.
        if (challenge == null)
            return;

        if (!attackOptions[index].gameObject.activeSelf)
            attackOptions[index].gameObject.SetActive(true);

        attackOptions[index].Data = challenge;
        // The label shows the layer count formatted by GetLocalNumber100. The reward line shows
        // the reward item's name and count.
        attackOptions[index].Text = LocalText.GetText("UIPnlTowerAttack_AttackOption", AttributeTextHelper.GetLocalNumber100(challenge.layers));
        attackRewards[index].Text = LocalText.GetText("UIPnlTowerAttack_ChallengeReward", AttributeTextHelper.GetName(challenge.reward.id), challenge.reward.count);
    }

    /// <summary>
    /// Sets only visibility and calls SetActive only when the state actually changes.
    /// </summary>
    void SetAttackOptionConfig(int index, bool b)
    {
        if (attackOptions[index].gameObject.activeSelf != b)
            attackOptions[index].gameObject.SetActive(b);
    }
}
