/*
 * Guild badge editor built from three scroll lists, one per icon layer, where the snapped item
 * picks the texture id for that slot. FillList fills the lists from the guild icon config.
 * UpdateOldBadge then scrolls each list to the player's saved badge, but only when all three of
 * its parts exist. Every snap runs DoSnapOneList, which records the texture in texIds, updates the
 * preview and that slot's cost, and recomputes the gold and silver totals against the saved badge.
 * texIds is the state all of these share; OK sends it and ConfirmBadge merges it into the local
 * guild icon.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;
using GameCore;

public class UIPnlGuildBadge : UIModule
{
    public GameObjectPool       badgeIconPool;
    public GameObjectPool       badgePlaceholderPool;
    public UIScrollList         badgeListTop;
    public UIScrollList         badgeListMid;
    public UIScrollList         badgeListBtm;
    public UIElemGuildIcon      icon;
    public SpriteText           goldValue;
    public SpriteText           silverValue;
    public UIElemAssetIcon[]    costIcons;
    public SpriteText[]         costValue;
    public UIButton             btnTitle;

    // Badge select
    public float                snapTime    = 0.5f;
    /// <summary>
    /// Passed together with snapTime to ScrollToItem in DoSnapOneList.
    /// </summary>
    public float                snapDelta   = -20;    
    /// <summary>
    /// Selected texture ids: index 0 is top, 1 is middle and 2 is bottom. FillList seeds each with
    /// the first texture of its layer.
    /// </summary>
    int[]                       texIds      = new int[3]; 

    override public bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args))
            return false;

        btnTitle.controlIsEnabled   = false;
        badgeListTop.AddSnapListener( new UIScrollList.ItemRenderHandler(OnSnapOneTop ) );
        badgeListMid.AddSnapListener( new UIScrollList.ItemRenderHandler(OnSnapOneMid) );
        badgeListBtm.AddSnapListener( new UIScrollList.ItemRenderHandler(OnSnapOneBtm) );

        StartCoroutine("FillList");

        return true;
    }

    public override void OnHide()
    {
        // These must match the listeners added in OnShow, because OnShow adds them again on every
        // open.
        badgeListTop.RemoveSnapListener( new UIScrollList.ItemRenderHandler(OnSnapOneTop ) );
        badgeListMid.RemoveSnapListener( new UIScrollList.ItemRenderHandler(OnSnapOneMid) );
        badgeListBtm.RemoveSnapListener( new UIScrollList.ItemRenderHandler(OnSnapOneBtm) );

        Clear();
        base.OnHide();
    }

    void Clear()
    {
        StopCoroutine("FillList");
        badgeListTop.ClearList(false);
        badgeListMid.ClearList(false);
        badgeListBtm.ClearList(false);

        badgeListTop.ScrollPosition   = 0;
        badgeListMid.ScrollPosition   = 0;
        badgeListBtm.ScrollPosition   = 0;
    }

    public void ConfirmBadge()
    {
        // UpdateTotalCost compares against this stored icon, so after this write a slot costs only
        // if it differs from the newly merged badge.
        SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildIcon = GuildConfig.MergeTextureId(texIds[0], texIds[1], texIds[2]);
        SysUIEnv.UIManager.ShowUIModule(535);
        HideSelf();
    }

    IEnumerator FillList()
    {
        yield return null;

        List<GuildConfig.Layer> layers  = ConfigDatabase.DefaultCfg.GuildConfig.guildIconConfig.layers;
        for(int i=0; i<layers.Count; ++i)           // 显示三个列表中的第一个 icon
        {
            // Layer types 1, 2 and 3 feed the top, middle and bottom lists, and layers of any
            // other type are ignored. Each of these layers needs at least one texture, because
            // textures[0] is read.
            if( layers[i].type == 1)
            {   
                texIds[0] = layers[i].textures[0].id;
                UpdateBadgeList(badgeListTop, layers[i]);
            }
            else if ( layers[i].type == 2)
            {
                texIds[1] = layers[i].textures[0].id;
                UpdateBadgeList( badgeListMid, layers[i]);
            }
            else if ( layers[i].type == 3)
            {
                texIds[2] = layers[i].textures[0].id;
                UpdateBadgeList( badgeListBtm, layers[i]);
            }
        }

        // kill 动画
        float snapTime      = this.snapTime;
        // DoSnapOneList reads snapTime, so any snap handled during UpdateOldBadge scrolls with
        // zero duration. The inspector value is restored right afterwards.
        this.snapTime       = 0;
        UpdateOldBadge();
        this.snapTime       = snapTime;
    }


    #region OnSnap() Fuctions
    void OnSnapOneTop(IListItem item)
    {
        DoSnapOneList( UIElemGuildIcon.SlotKind.Top, 
                    badgeListTop, item, new UIScrollList.ItemRenderHandler( OnSnapOneTop ) );
    }

    void OnSnapOneMid(IListItem item)
    {
        DoSnapOneList( UIElemGuildIcon.SlotKind.Middle, 
                    badgeListMid, item, new UIScrollList.ItemRenderHandler( OnSnapOneMid ) );
    }

    void OnSnapOneBtm(IListItem item)
    {
        DoSnapOneList( UIElemGuildIcon.SlotKind.Bottom, 
                    badgeListBtm, item, new UIScrollList.ItemRenderHandler( OnSnapOneBtm ) );
    }

    void DoSnapOneList(UIElemGuildIcon.SlotKind layer, UIScrollList sender, IListItem item, UIScrollList.ItemRenderHandler snapFunc) 
    {
        GuildConfig.Texture texture = (GuildConfig.Texture)item.Data;                 //  以第二个 icon 为准
        // A null texture is handled by stepping off the end rows, which UpdateBadgeList fills with
        // placeholders.
        if(texture == null)
        {
            // Example: a layer of 3 textures gives Count 5. A snap on row 0 moves to row 1 and a
            // snap on row 4 moves to row 3, which hold the first and last textures.
            if(sender.Count > 2 )
            {
                if(item.Index == 0)
                    item            = sender.GetItem(1);
            }

            if(sender.Count > 2 )
            {
                if(item.Index == sender.Count - 1)
                    item            = sender.GetItem( sender.Count - 2 );
            }

            texture = item.Data as GuildConfig.Texture;
        }

        // The slot kind's integer value indexes texIds, costIcons and costValue, so it must be 0,
        // 1 or 2, in the same order as texIds.
        int layerId = (int)layer;
        texIds[layerId]                = texture.id;
        icon.SetSlotTexture(layer, texture.id );
        costIcons[layerId].SetData(texture.cost.id);
        costValue[layerId].Text        = texture.cost.count.ToString();
        UpdateTotalCost();

        // The listener is detached while this method issues its own scroll to the chosen row, then
        // attached again.
        sender.RemoveSnapListener( snapFunc );
        sender.ScrollToItem(item, snapTime, sender.snapEasing, snapDelta);
        sender.AddSnapListener( snapFunc );
    }
    #endregion

    #region Local fuctions
    void UpdateBadgeList(UIScrollList list, GuildConfig.Layer layer)
    {
        // A placeholder at each end makes list row k+1 hold texture k. UpdateOldBadge relies on
        // this when it adds 1 to FindTexRawIdx.
        list.InsertItem(badgePlaceholderPool.AllocateItem());
        for(int k=0; k < layer.textures.Count; ++k)
        {
            UIElemGuildBadgeIcon icon   = badgeIconPool.AllocateItem().GetComponent<UIElemGuildBadgeIcon>();
            icon.SetBadgeId(layer.textures[k].id);
            icon.container.Data        = layer.textures[k];
            list.InsertItem(icon.container);
        }
        list.InsertItem(badgePlaceholderPool.AllocateItem());
    }

    void UpdateOldBadge()                            // 更新历史徽标
    {
        int texId        = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildIcon;
        // If the saved icon does not split into textures found in layers 1, 2 and 3, every list
        // goes to row 0 and texIds keeps the first textures set by FillList.
        if(!IsAvailable(texId))
        {
            badgeListTop.ScrollToItem(0, 0);
            badgeListMid.ScrollToItem(0, 0);
            badgeListBtm.ScrollToItem(0, 0);
        }
        else
        {
            int[] oldTexIds       = new int[3]; 
            ConfigDatabase.DefaultCfg.GuildConfig.SplitTextureId(texId, out oldTexIds[0], out oldTexIds[1], out oldTexIds[2]);
            // FindTexRawIdx gives the index inside the layer, so +1 skips the leading placeholder.
            // IsAvailable has already ruled out -1.
            badgeListTop.ScrollToItem(FindTexRawIdx(1, oldTexIds[0] ) + 1, 0);
            badgeListMid.ScrollToItem(FindTexRawIdx(2, oldTexIds[1] ) + 1, 0);
            badgeListBtm.ScrollToItem(FindTexRawIdx(3, oldTexIds[2] ) + 1, 0);

            for(int k=0; k < texIds.Length; ++k)
                texIds[k]    = oldTexIds[k];
        }

        icon.SetTop(texIds[0]);
        icon.SetMiddle(texIds[1]);
        icon.SetBottom(texIds[2]);
        UpdateTotalCost();
    }
    #region 更新成本
    void UpdateTotalCost()                              //  计算成本
    {
        List<Cost> costs    = new List<Cost>();
        int[] oldIds   = new int[3];                    //  当前 id
        ConfigDatabase.DefaultCfg.GuildConfig.SplitTextureId( SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildIcon, out oldIds[0], out oldIds[1], out oldIds[2]);
        for(int k=0; k < texIds.Length; ++k)
        {
            // Only slots that differ from the saved badge add a cost, so an unchanged badge shows
            // 0 gold and 0 silver.
            if(texIds[k] != oldIds[k])          
                costs.Add( FindTexRawCost( texIds[k] ));
        }

        int goldId              = 0;
        int silverId            = 0;

        foreach(Cost cost in costs)
        {
            // Costs are summed by id into the two totals, and any other cost id is left out.
            // Example: if only the middle slot changed and its cost has the first id with count
            // 200, silver shows 200 and gold shows 0.
            if(cost.id == -16777215)
                silverId       += cost.count;
            else if(cost.id == -16777214)
                goldId         += cost.count;
        }

        goldValue.Text          = goldId.ToString();
        silverValue.Text        = silverId.ToString();
    }

    /// <summary>
    /// Returns the position of texId inside the first layer of the given type that contains it, or
    /// -1 when none does. This is a position within the layer, not a list row index.
    /// </summary>
    int FindTexRawIdx(int type, int texId)
    {
        foreach( GuildConfig.Layer layer in ConfigDatabase.DefaultCfg.GuildConfig.guildIconConfig.layers)
        {
            if(layer.type == type)
            {
                for(int i=0; i < layer.textures.Count; ++i)
                {
                    if(texId == layer.textures[i].id)
                        return i;
                }
            }
        }

        return -1;
    }

    bool IsAvailable(int texId)
    {
        // This local array hides the texIds field, so checking availability leaves the current
        // selection unchanged.
        int[] texIds    = new int[3];
        ConfigDatabase.DefaultCfg.GuildConfig.SplitTextureId(texId, out texIds[0], out texIds[1], out texIds[2]);
        if( FindTexRawIdx(1, texIds[0] ) == -1  ||
            FindTexRawIdx(2, texIds[1] ) == -1  ||
            FindTexRawIdx(3, texIds[2] ) == -1)
            return false;

        return true;
    }

    /// <summary>
    /// Searches the textures of every layer, whatever its type, and returns the cost of the first
    /// id match. Returns null when the id is in no layer.
    /// </summary>
    Cost FindTexRawCost(int texId)
    {
        foreach( GuildConfig.Layer layer in ConfigDatabase.DefaultCfg.GuildConfig.guildIconConfig.layers)
        {
            foreach(GuildConfig.Texture texture in layer.textures)
            {
                if(texture.id == texId)
                    return texture.cost;
            }
        }
        
        return null;
    }
    #endregion
    #endregion

    //--------------------------------------------------------------------------
    #region OnClick() Btns
    public void OnOKButtonClick(UIButton btn)
    {
        // Sends a copy of the three selected ids in top, middle, bottom order.
        GameContext.RequestSender.Send(new SaveBadgeRequest    
                                            (new List<int>(texIds)) );
    }
    public void OnBackClick(UIButton btn)
    {
        // Returns to window 535, the same one ConfirmBadge opens, but leaves the stored icon
        // unchanged.
        SysUIEnv.UIManager.ShowUIModule(535);
        HideSelf();
    }
    #endregion
}
