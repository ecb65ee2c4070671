using UnityEngine;

/// <summary>
/// 单个徽章图标
/// </summary>
public class UIElemGuildBadgeIcon : MonoBehaviour {

    public UIElemAssetIcon iconBadge;
    public UIBox iconBg;	//背景图片
    //占据项
    public UIListItemContainer container;
    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="radr"></param>
    public void SetBadgeId(int radr) {
        // The id is handed to the asset icon unchanged.
        iconBadge.SetData(radr);
    }
}
