/*
 * Draws a guild emblem from three stacked texture layers. SetIconId first makes every layer
 * visible with its side borders hidden. It then splits the emblem id into top, middle and bottom
 * texture ids through the guild config and applies each one; the slot setters apply a single
 * layer. RefreshIcon hides any layer whose texture id has no config entry, so visibility follows
 * which layers resolve.
 */
using UnityEngine;
using ClientServerCommon;

/// <summary>
/// 公会图标
/// </summary>
public partial class UIElemGuildIcon : MonoBehaviour {
	///////////数据
	public UIElemAssetIcon topIcon;	//头部纹理
	public UIElemAssetIcon midIcon;	//主题纹理
	public UIElemAssetIcon botIcon;	//尾部纹理

    /// <summary>
    /// 判断是否有选择有纹理
    /// </summary>
    public bool IsComplete
    {
        get
        {
            // True only when all three layers report no texture set; a single textured layer makes
            // it false.
            if (topIcon.IsNotSetTexture() && midIcon.IsNotSetTexture() && botIcon.IsNotSetTexture())
                return true;
            return false;
        }
    }
	#region icon
	/// <summary>
	/// 刷新纹理
	/// </summary>
	/// <param name="icon"></param>
	public void SetIconId(int icon) {
		// This runs before the layers are filled, so each RefreshIcon call decides the final
		// visibility of its own layer.
		ManageIconBorderShow();

		int topTextureId = 0, midTextureId = 0, botTextureId = 0;
		ConfigDatabase.DefaultCfg.GuildConfig.SplitTextureId(icon, out topTextureId, out midTextureId, out botTextureId);

		RefreshIcon(this.topIcon, topTextureId);
		RefreshIcon(this.midIcon, midTextureId);
		RefreshIcon(this.botIcon, botTextureId);
	}

	/// <summary>
	/// 刷新制定下表的icon
	/// </summary>
	/// <param name="index"></param>
	/// <param name="value"></param>
	public void SetSlotTexture(SlotKind index, int value) {
		// A value outside the three SlotKind members matches no case and changes nothing.
		switch (index) {
			case SlotKind.Top:
				SetTop(value);
				break;
			case SlotKind.Middle:
				SetMiddle(value);
				break;
			case SlotKind.Bottom:
				SetBottom(value);
				break;
		}
	}

	/// <summary>
	/// 刷新头部纹理
	/// </summary>
	/// <param name="index"></param>
	public void SetTop(int index) {
		RefreshIcon(this.topIcon, index);
	}

	/// <summary>
	/// 刷新中部纹理
	/// </summary>
	/// <param name="index"></param>
	public void SetMiddle(int index) {
		RefreshIcon(this.midIcon, index);
	}

	/// <summary>
	/// 刷新尾部纹理
	/// </summary>
	/// <param name="index"></param>
	public void SetBottom(int index) {
		RefreshIcon(this.botIcon, index);
	}

	#endregion

	/// <summary>
	/// 管理纹理边框显示
	/// </summary>
	private void ManageIconBorderShow() {
		RefreshIconBorder(this.topIcon);
		RefreshIconBorder(this.midIcon);
		RefreshIconBorder(this.botIcon);
	}

	private void RefreshIconBorder(UIElemAssetIcon icon) {
		if (icon == null) return;
		icon.Hide(false);
		if (icon.leftBorder != null)
			icon.leftBorder.Hide(true);
		if (icon.rightBorder != null)
			icon.rightBorder.Hide(true);
	}

	/// <summary>
	/// 刷新纹理图片
	/// </summary>
	/// <param name="icon"></param>
	/// <param name="value"></param>
	private void RefreshIcon(UIElemAssetIcon icon, int value) {
		if (icon == null) return;
        // A texture id with no guild icon config entry hides the layer and skips SetData.
        if (ConfigDatabase.DefaultCfg.GuildConfig.guildIconConfig.GetTextureByTextureId(value) == null)
        {
            icon.Hide(true);
            return;
        }
        else
        {
            if(icon.IsNotSetTexture())//图片的上一状态为怠惰  这个时候设置图片显示为打开
            {
                icon.Hide(false);
            }
            icon.SetData(value);
        }
	}

	public enum SlotKind {
		Top = 0,
		Middle = 1,
		Bottom = 2,
	}
}
