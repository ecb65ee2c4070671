/*
 * Fills the fixed toggle slots in order from the avatar list and clears selection on each filled
 * slot. Slots beyond the list's length get null, and avatars beyond the slot count are not shown.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIElemAvatarPageListItem : MonoBehaviour
{
    public List<UIElemAvatarSelectToggleItem> avatarList;

    public void SetAvatars(List<Avatar> avatars)
    {
        for (int i = 0; i < this.avatarList.Count; i++)
        {
            if (avatars.Count > i)
            {
                this.avatarList[i].SetAvatar(avatars[i]);
                this.avatarList[i].SetSelected(false);
            }
            else
            {
                this.avatarList[i].SetAvatar(null);
            }
        }
    }
}
