/*
 * Shows a scroll list of freshman advice entries from the guide config; clicking an entry switches
 * the list to a detail view of that entry and its sub-types, and the back button returns to the
 * summary list. Each view is filled by a coroutine started by name, so every switch first stops
 * both coroutines and clears the list. The detail coroutine reads the chosen entry from a field
 * set by the click handler.
 */
using System.Collections;
using System.Collections.Generic;
using U3D_Render;
using ClientServerCommon;
using UnityEngine;

public class UIPnlFreshmanAdvise : UIModule {
    public UIScrollList itemList;
    public GameObjectPool advisePool;
    public GameObjectPool adviseDetailPool;
    public UIButton backButton;

    /// <summary>
    /// Set by OnAdviseClick before FillDetailList starts, which reads it.
    /// </summary>
    GuideConfig.MainType currentChooseAdvise;

    public override bool OnShow(_UILayer layer, params object[] userDatas) {
        if (!base.OnShow(layer, userDatas)) return false;
        ShowAdvise();
        return true;
    }

    public override void OnHide() {
        StopFillItem();
        base.OnHide();
    }

    /// <summary>
    /// Both coroutines were started by string name, which is the form StopCoroutine by name can
    /// stop.
    /// </summary>
    void StopFillItem() {
        StopCoroutine("FillAdviseList");
        StopCoroutine("FillDetailList");
        itemList.ClearList(false);
    }

    void ShowAdvise() {
        // The back button is only visible in the detail view.
        backButton.Hide(true);
        StopFillItem();
        StartCoroutine("FillAdviseList");
    }

    IEnumerator FillAdviseList() {
        // Waiting one frame delays the fill until after the list has been cleared.
        yield return null;
        for (int i = 0; i < ConfigDatabase.DefaultCfg.GuideConfig.freshmanAdvises.Count; i++) {
            var _data = ConfigDatabase.DefaultCfg.GuideConfig.freshmanAdvises[i];
            UIListItemContainer _itemContainer = advisePool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemGuideItem _adviseElem = _itemContainer.gameObject.GetComponent<UIElemGuideItem>();
            _adviseElem.RefreshItem(_data);
            itemList.InsertItem(_itemContainer);
        }
    }

    IEnumerator FillDetailList() {
        yield return null;
        // The detail view's header is the same summary element, taken from advisePool and
        // refreshed with the chosen entry.
        UIListItemContainer _mainContainer = advisePool.AllocateItem().GetComponent<UIListItemContainer>();
        UIElemGuideItem _mainElem = _mainContainer.gameObject.GetComponent<UIElemGuideItem>();
        _mainElem.RefreshItem(currentChooseAdvise);
        itemList.InsertItem(_mainContainer);

        // With null or empty subTypes, only the header row is shown.
        if (currentChooseAdvise.subTypes != null && currentChooseAdvise.subTypes.Count > 0) {
            for (int i = 0; i < currentChooseAdvise.subTypes.Count; i++) {
                var line = currentChooseAdvise.subTypes[i];
                UIListItemContainer _itemContainer = adviseDetailPool.AllocateItem().GetComponent<UIListItemContainer>();
                UIElemGuideDetailItem _adviseElem = _itemContainer.gameObject.GetComponent<UIElemGuideDetailItem>();
                _adviseElem.Fill(line);
                itemList.InsertItem(_itemContainer);
            }
        }
    }
    /// <summary>
    /// Clicks whose Data is not a MainType are ignored, so the view stays unchanged.
    /// </summary>
    void OnAdviseClick(UIButton btn) {
        GuideConfig.MainType _data = btn.Data as GuideConfig.MainType;
        if (_data == null) return;
        currentChooseAdvise = _data;
        backButton.Hide(false);
        StopFillItem();
        StartCoroutine("FillDetailList");
    }

    void OnBackClick(UIButton btn) {
        ShowAdvise();
    }
}
