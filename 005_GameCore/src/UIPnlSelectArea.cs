using WeldaNix.ClientClass;

/// <summary>
/// The panel that lists the areas to log in to; a click on an area logs in there.
/// </summary>
public class UIPnlSelectArea : UIModule
{
	public UIScrollList areaList;
	public GameObjectPool areaItemPool;

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
		{
			return false;
		}
		areaList.ClearList(true);
		foreach (Area area in SysLocalDataBase.LocalDataBase.LocalAreaData.AreaList)
		{
			UIButton item = areaItemPool.AllocateItem().GetComponent<UIButton>();
			item.Text = area.AreaName;
			item.Data = area;
			areaList.InsertItem(item.gameObject);
		}
		return true;
	}

	private void OnAreaClick(UIButton btn)
	{
		SysGameStateMachine.Instance.GetGameState<GameState_SelectArea>().SelectArea((Area)btn.Data);
	}
}
