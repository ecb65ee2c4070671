/*
 * Shows or hides a notification box, and does nothing when the box is unassigned.
 */
using ClientServerCommon;
using UnityEngine;

public class UIElemNotifAndBgLightItem : MonoBehaviour
{
    [AutoAssign] public UIBox notifItem;

    public void SetVisible(bool isOpen)
    {
        if(notifItem == null)
            return ;
        notifItem.Hide(!isOpen);
    }
};
