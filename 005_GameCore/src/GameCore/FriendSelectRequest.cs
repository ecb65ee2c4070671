/*
 * Sends the old and new friend ids in a CF_MineChangeAssistFriendReq. When the reply is accepted,
 * the new friend's record goes into the player's AssistFriends list at the old friend's slot, or
 * is appended when the old friend is not in the list. Every mine owned by the player then gets its
 * own copy of that list. The friend dialog, if shown, is told the slot index and the new friend
 * id.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Puts a friend in an assist slot, in place of the old friend (0 for an empty slot).
    /// </summary>
    public class FriendSelectRequest : RequestBase
    {
        private int oldFriendId;
        private int newFriendId;

        public FriendSelectRequest(int oldFriendId, int newFriendId)
            : base(0)
        {
            this.oldFriendId = oldFriendId;
            this.newFriendId = newFriendId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_MineChangeAssistFriendReq { oldFriendId = oldFriendId, newFriendId = newFriendId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_MineChangeAssistFriendRes res = (Protocol.FC_MineChangeAssistFriendRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            PlayerRecord friend = player.GetFriendInfoById(newFriendId);
            // FindIndex gives -1 when no assist friend has oldFriendId, so the friend is appended
            // and the slot becomes the new last index; for example, with two friends, slot is 2.
            int slot = player.AssistFriends.FindIndex(f => f.PlayerId == oldFriendId);
            if (slot < 0)
            {
                slot = player.AssistFriends.Count;
                player.AssistFriends.Add(friend);
            }
            else
                player.AssistFriends[slot] = friend;
            // The player's own mines are helped by the same friends.
            foreach (MineInfo mine in player.MineData.MineInfos.FindAll(m => m.Owner != null && m.Owner.PlayerId == player.PlayerId))
                mine.AssistFriends = new System.Collections.Generic.List<PlayerRecord>(player.AssistFriends);
            // The slot passed on is the one written above, whether it was replaced or appended.
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIDlgMineFriend)))
                SysUIEnv.UIManager.GetUIModule<UIDlgMineFriend>().UpdateAssistFriend(slot, newFriendId);
        }
    }
}
