/*
 * Shows one mine: its icon, an ownership mark for the local player, the owner's name with a buff
 * description, and up to two lines of reward buffs from mine config. ShowMine first calls
 * ResetView(false) to show the icon and clear every label, then fills them. It stores the mine id
 * on the icon border, which MineId reads back.
 */
using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;
using GameCore;

public class UIElemSingleMine : MonoBehaviour
{
    public UIElemAssetIcon mineIcon;
    public SpriteText ownerLabel;
    public SpriteText buffLine1;
    public SpriteText buffLine2;
    public UIBox ownSign;

    private readonly Color NORMAL_NAME_COLOR = ColorTags.PureWhite;
    private readonly Color INVINCIBLE_NAME_COLOR = ColorTags.PureYellow;
    private readonly Color BUFF_COLOR = ColorTags.LightGreen;
    private readonly Color DEBUFF_COLOR = ColorTags.SoftRed;
    private readonly Color INVINCIBLE_BUFF_COLOR = ColorTags.PureYellow;

    public bool IsIconVisible
    {
        get
        {
            return mineIcon.IsDisplay();
        }
    }

    public int MineId
    {
        get
        {
            // Reads back the int that ShowMine stored on border.Data, so it is meaningful only
            // after ShowMine has run.
            return (int)mineIcon.border.Data;
        }
    }

    public void ShowMine(MineInfo info)
    {
        ResetView(false);

        // The ownership mark shows only when an owner exists and its PlayerId equals the local
        // player's.
        ownSign.gameObject.SetActive(info.Owner != null && info.Owner.PlayerId == SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId);

        mineIcon.SetSprites(info.MineId);
        mineIcon.border.Data = info.MineId;

        if (info.Owner == null)
        {
            ownerLabel.Text = string.Empty;
        }
        else
        {
            Color ownerNameColor;
            Color ownerBuffColor;
            string ownerBuffDesc;

            // An invincible owner gets yellow name and buff text with a fixed description.
            // Otherwise the name is white, and the buff value picks red when negative, green when
            // zero or positive, plus a config description.
            if (SysLocalDataBase.LocalDataBase.IsOwnerInvincible(info))
            {
                ownerNameColor = INVINCIBLE_NAME_COLOR;
                ownerBuffColor = INVINCIBLE_BUFF_COLOR;
                ownerBuffDesc = LocalText.GetText("UIPnlMine_InvincibleBuffDesc");
            }
            else
            {
                ownerNameColor = NORMAL_NAME_COLOR;

                double buff = AvatarStats.GetMineBuffAttr(info);
                if (buff < 0)
                {
                    ownerBuffColor = DEBUFF_COLOR;
                }
                else
                {
                    ownerBuffColor = BUFF_COLOR;
                }
                ownerBuffDesc = ConfigDatabase.DefaultCfg.MineConfig.GetBuffDescByBuffValue(buff);
            }
            // The buff description is wrapped with both colors first, then nested inside the
            // owner-name text.
            ownerBuffDesc = LocalText.GetText("UIPnlMine_OwnerBuff", ownerNameColor, ownerBuffColor, ownerBuffDesc);

            ownerLabel.Text = LocalText.GetText("UIPnlMine_OwnerName", ownerNameColor, info.Owner.PlayerName, ownerBuffDesc);
        }

        //reward label
        ClientServerCommon.MineConfig.Mine mineInfo = ConfigDatabase.DefaultCfg.MineConfig.GetMineById(info.MineId);
        if (mineInfo.rewardBuffs == null || mineInfo.rewardBuffs.Count == 0)
        {
            buffLine1.Text = string.Empty;
            buffLine2.Text = string.Empty;
        }
        else
        {
            switch (mineInfo.rewardBuffs.Count)
            {
                case 1:
                    buffLine1.Text = LocalText.Format(mineInfo.rewardBuffs[0]);
                    buffLine2.Text = string.Empty;
                    break;
                case 2:
                    buffLine1.Text = LocalText.Format(mineInfo.rewardBuffs[0]);
                    buffLine2.Text = LocalText.Format(mineInfo.rewardBuffs[1]);
                    break;
                case 3:
                    buffLine1.Text = LocalText.Format(mineInfo.rewardBuffs[0]);
                    buffLine2.Text = string.Concat(LocalText.Format(mineInfo.rewardBuffs[1]), LocalText.Format(mineInfo.rewardBuffs[2]));
                    break;
                default:
                    buffLine1.Text = string.Concat(LocalText.Format(mineInfo.rewardBuffs[0]), LocalText.Format(mineInfo.rewardBuffs[3]));
                    buffLine2.Text = string.Concat(LocalText.Format(mineInfo.rewardBuffs[1]), LocalText.Format(mineInfo.rewardBuffs[2]));
                    break;
            }
        }
    }

    public void ResetView(bool display)
    {
        // Hide(display) means true hides the icon and false shows it; the mark and all three
        // labels are always cleared.
        mineIcon.Hide(display);
        ownSign.gameObject.SetActive(false);
        ownerLabel.Text = string.Empty;
        buffLine1.Text = string.Empty;
        buffLine2.Text = string.Empty;
    }
}
