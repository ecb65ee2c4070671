/*
 * Queries one tower floor. On success, if the boss reward preview is shown, it fills the preview
 * with one NpcInfo per NPC id, plus the completed rewards and first-pass rewards, both converted
 * by ToReward.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches a tower floor's guards and rewards for the boss reward preview.
    /// </summary>
    public class TowerBossRequest : RequestBase
    {
        private int layer;

        public TowerBossRequest(int layer)
            : base(0)
        {
            this.layer = layer;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_TowerQueryFloorInfoReq { layer = layer };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_TowerQueryFloorInfoRes res = (Protocol.GC_TowerQueryFloorInfoRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // Nothing is stored locally, so with the preview closed the reply is only checked for
            // refusal.
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlTowerBossRewardPreview)))
                SysUIEnv.UIManager.GetUIModule<UIPnlTowerBossRewardPreview>().FillPreview(res.npcIds.ConvertAll(id => new NpcInfo { NpcId = id }), ToReward(res.completedRewards), ToReward(res.firstPassRewards));
        }
    }
}
