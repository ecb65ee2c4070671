using System;
using System.Collections.Generic;

/// <summary>
/// The avatar main panel with one tab button per page; the shown page's button is disabled. Showing
/// a page leaves the avatar tabs for the page's module.
/// </summary>
public class UIPnlAvatarMain : UIModule
{
	// The module each page shows: the list of the player's avatars is the line-up screen.
	private static readonly Dictionary<MainButtonType, Type> pageModules = new Dictionary<MainButtonType, Type>
	{
		{ MainButtonType.List, typeof(UIPnlAvatar) }
	};

	public List<UIButton> pageButtons;

	public void ShowPage(MainButtonType page)
	{
		for (int i = 0; i < pageButtons.Count; i++)
			pageButtons[i].controlIsEnabled = i != (int)page;
		SysUIEnv.UIManager.HideUIModule(typeof(UIPnlAvatarLevelUpTab));
		SysUIEnv.UIManager.HideUIModule(typeof(UIPnlAvatarBreakThroughTab));
		// A page already shown under the tabs is on top again now.
		if (!SysUIEnv.UIManager.IsUIModuleShown(pageModules[page]))
			SysUIEnv.UIManager.ShowUIModule(pageModules[page]);
	}
}
