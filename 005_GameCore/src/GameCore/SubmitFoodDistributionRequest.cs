using System.Collections.Generic;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Hands each member of the given ranks the amount of guild money set for the rank; on success
    /// the distribution dialog finishes the distribution.
    /// </summary>
    public class SubmitFoodDistributionRequest : RequestBase
    {
        private List<int> roles;
        private List<int> foodNums;

        public SubmitFoodDistributionRequest(List<int> roles, List<int> foodNums)
            : base(0)
        {
            this.roles = roles;
            this.foodNums = foodNums;
        }

        internal override object CreateMessage()
        {
            Protocol.CF_GuildDistributeGuildMoneyReq req = new Protocol.CF_GuildDistributeGuildMoneyReq();
            req.roleIds.AddRange(roles);
            req.moneys.AddRange(foodNums);
            return req;
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildDistributeGuildMoneyRes res = (Protocol.FC_GuildDistributeGuildMoneyRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIDlgGuildFoodDistribution)))
                SysUIEnv.UIManager.GetUIModule<UIDlgGuildFoodDistribution>().Distribute();
        }
    }
}
