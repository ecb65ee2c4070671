using UnityEngine;
using GameCore;
using WeldaNix.ClientClass;

/// <summary>
/// An icon showing one asset (item, avatar, skill, equipment, …): the border button that takes the
/// clicks and shows the count or level, the asset's name and the label of an empty slot. The art
/// is not part of this build, so the texture is only the id it would show.
/// </summary>
public class UIElemAssetIcon : MonoBehaviour
{
	public UIButton border;
	public SpriteText assetNameLabel;
	public SpriteText emptyLabel;
	public AutoSpriteControlBase leftBorder;
	public AutoSpriteControlBase rightBorder;
	// What the icon stands for (an Avatar, Skill, Equipment or the element owning it).
	public object Data;
	// The element or value that the icon is linked with.
	public object LnkUI;

	private int textureId = -1;

	private void Awake()
	{
		// A click on the border hands the icon to the handler.
		border.Data = this;
	}

	public void SetData(int id, int count = 0)
	{
		SetData(id, count > 0 ? count.ToString() : string.Empty, string.Empty);
	}

	// The count and level texts go on the border, under the asset's picture.
	public void SetData(int id, string countText, string levelText)
	{
		SetSprites(id);
		assetNameLabel.Text = AttributeTextHelper.GetName(id);
		border.Text = countText + levelText;
		emptyLabel.Hide(true);
	}

	public void SetData(object data)
	{
		Data = data;
		Avatar avatar = data as Avatar;
		Skill skill = data as Skill;
		Equipment equipment = data as Equipment;
		if (avatar != null)
			SetData(avatar.ResourceId, string.Empty, avatar.LevelAttrib.Level.ToString());
		else if (skill != null)
			SetData(skill.ResourceId, string.Empty, skill.LevelAttrib.Level.ToString());
		else if (equipment != null)
			SetData(equipment.ResourceId, string.Empty, equipment.LevelAttrib.Level.ToString());
	}

	public void SetSprites(int id)
	{
		textureId = id;
	}

	public bool IsNotSetTexture()
	{
		return textureId == -1;
	}

	// Shows the slot empty, in the look of a template border, with its empty-slot text if given.
	public void SetIcon(AutoSpriteControlBase emptyBorder, string emptyText)
	{
		textureId = -1;
		ButtonGroupUtil.CopyStyle(border, emptyBorder);
		assetNameLabel.Text = string.Empty;
		border.Text = string.Empty;
		if (emptyText != null)
			emptyLabel.Text = emptyText;
		emptyLabel.Hide(false);
	}

	// A click on the icon calls that method of the script.
	public void SetIcon(MonoBehaviour script, string method)
	{
		border.scriptWithMethodToInvoke = script;
		border.methodToInvoke = method;
	}

	public void UpdateIconOperationBtn(bool reset)
	{
		if (reset)
			SetIcon((MonoBehaviour)null, string.Empty);
	}

	// The default picture stands while an avatar's own is not there; its tip is the empty label.
	public void ShowLoadTip(bool show)
	{
		emptyLabel.Hide(!show);
	}

	public void Clear(bool display)
	{
		Data = null;
		textureId = -1;
		assetNameLabel.Text = string.Empty;
		border.Text = string.Empty;
		Hide(!display);
	}

	public void Hide(bool hide)
	{
		gameObject.SetActive(!hide);
	}

	public bool IsDisplay()
	{
		return gameObject.activeSelf;
	}
}
