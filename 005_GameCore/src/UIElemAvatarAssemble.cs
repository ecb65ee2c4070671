/*
 * Writes an assemble setting's name in light green when AttributeSource reports it active for that
 * avatar and player, and in dark brown otherwise.
 */
using GameCore;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIElemAvatarAssemble : MonoBehaviour
{
    public SpriteText assembleName;

    public void ShowAssemble(ClientServerCommon.AvatarConfig.AssembleSetting setting, Avatar avatar, Player player)
    {
        bool flag = AttributeSource.IsAssembleActive(setting, avatar, player);
        this.assembleName.Text = string.Format("{0}{1}", flag ? ColorTags.LightGreen : ColorTags.DarkBrown, setting.name);
    }
}
