using System.Collections.Generic;

/// <summary>
/// The avatar main panel with one tab button per page; the shown page's button is disabled.
/// </summary>
public class UIPnlAvatarMain : UIModule
{
	public List<UIButton> pageButtons;

	public MainButtonType currentPage;

	public void ShowPage(MainButtonType page)
	{
		currentPage = page;
		for (int i = 0; i < pageButtons.Count; i++)
			pageButtons[i].controlIsEnabled = i != (int)page;
	}
}
