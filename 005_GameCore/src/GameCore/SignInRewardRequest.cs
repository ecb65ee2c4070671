/*
 * Holds a sign-in result: the sign data, a cost/reward/sync bundle, a reward and an extra reward.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class SignInRewardRequest : RequestBase
    {
        private SignData signData;

        private CostAndRewardAndSync costAndRewardAndSync;

        private Reward reward;

        private Reward extraReward;

        /// <summary>
        /// The two Reward parameters share a type, so reward must come before extraReward. Swapping
        /// them still compiles.
        /// </summary>
        public SignInRewardRequest(int requestId, int signType, Reward reward, Reward extraReward, CostAndRewardAndSync costAndRewardAndSync, SignData signData)
            : base(requestId)
        {
            this.signData = signData;
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.reward = reward;
            this.extraReward = extraReward;
        }

        /// <summary>
        /// Failure keeps the bundle, while the sign data and both rewards stay null.
        /// </summary>
        public SignInRewardRequest(int requestId, int errorCode, string errorMessage, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId, errorCode, errorMessage)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }
    }
}
