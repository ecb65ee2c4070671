/*
 * Holds an email gift's attachment icons and clears each one in the list, passing false to every
 * Clear call.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using WeldaNix;
using UnityEngine;

public class UIElemEmailGiftItem : MonoBehaviour {
    public List<UIElemAssetIcon> attachmentBtns;
    
    public void DisableAttachmentButtons() {
        foreach (UIElemAssetIcon item in attachmentBtns) {
            item.Clear(false);
        }
    }
}
