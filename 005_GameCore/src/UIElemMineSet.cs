/*
 * Shows one page of the player's mines across a fixed list of mine views, and redraws single mines
 * by id.
 */
using UnityEngine;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class UIElemMineSet : MonoBehaviour
{
    public List<UIElemSingleMine> mines;

    private int pageIndex;
    public int PageIndex {get{ return pageIndex; } }

    public void ShowPage(int page)
    {
        pageIndex = page;

        for (int i = 0; i < mines.Count; ++i)
        {
            // Slot i maps to mine MINES_PER_PAGE * page + i. With 6 per page, page 1 slot 2 is
            // mine 8; slots past the end of MineInfos are reset instead.
            if (SysLocalDataBase.LocalDataBase.LocalPlayer.MineData.MINES_PER_PAGE * page + i >= SysLocalDataBase.LocalDataBase.LocalPlayer.MineData.MineInfos.Count)
            {
                mines[i].ResetView(true);
                continue;
            }

            mines[i].ShowMine(SysLocalDataBase.LocalDataBase.LocalPlayer.MineData.MineInfos[SysLocalDataBase.LocalDataBase.LocalPlayer.MineData.MINES_PER_PAGE * page + i]);
        }
    }
    public void UpdateMine(MineInfo mineInfo)
    {
        for (int i = 0; i < mines.Count; ++i)
        {
            // Views whose icon is visible are skipped. Any other view with a matching MineId is
            // redrawn, so the loop does not stop at the first match.
            if (mines[i].IsIconVisible)
                continue;
            
            if (mines[i].MineId != mineInfo.MineId)
                continue;

            mines[i].ShowMine(mineInfo);
        }
    }
};
