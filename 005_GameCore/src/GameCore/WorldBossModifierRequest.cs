/*
 * Holds a world boss modifier set, a cost/reward/sync bundle, two excitation objects and a string
 * message.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class WorldBossModifierRequest : RequestBase
    {
        private WorldBoss_PropertyModifierSet modifierSet;

        private CostAndRewardAndSync costAndRewardAndSync;

        private Excitation excitation;

        private Excitation otherExcitation;

        private string message;

        /// <summary>
        /// excitation and otherExcitation share a type, so their order in the call decides which
        /// field receives which.
        /// </summary>
        public WorldBossModifierRequest(int requestId, int type, WorldBoss_PropertyModifierSet modifierSet, CostAndRewardAndSync costAndRewardAndSync, Excitation excitation, Excitation otherExcitation, string message)
            : base(requestId)
        {
            this.modifierSet = modifierSet;
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.excitation = excitation;
            this.otherExcitation = otherExcitation;
            this.message = message;
        }

        /// <summary>
        /// The failure constructor takes the same objects and stores all four, so a failed result
        /// still carries them. Only message is left null.
        /// </summary>
        public WorldBossModifierRequest(int requestId, int errorCode, string errorMessage, int type, WorldBoss_PropertyModifierSet modifierSet, CostAndRewardAndSync costAndRewardAndSync, Excitation excitation, Excitation otherExcitation)
            : base(requestId, errorCode, errorMessage)
        {
            this.modifierSet = modifierSet;
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.excitation = excitation;
            this.otherExcitation = otherExcitation;
        }
    }
}
