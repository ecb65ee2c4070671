/*
 * Holds a list of card icon buttons and the list-item container around them.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIElemCardPictureItem : MonoBehaviour
{
    public List<UIElemAssetIcon> cardBtns;
    public UIListItemContainer container;
}
