/*
 * Shows a special daily-reward item by passing the attachment's Id to its asset icon.
 */
using WeldaNix.ClientClass;
using WeldaNix;
using UnityEngine;

public class UIElemDailyRewardSpecialItem : MonoBehaviour {
    public UIElemAssetIcon specialRewardItemIcon;

    public void SetRewardFromAttachment(Attachment att) {
        specialRewardItemIcon.SetData(att.Id);
    }
}
