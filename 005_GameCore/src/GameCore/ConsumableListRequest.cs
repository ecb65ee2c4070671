/*
 * Holds three consumable lists from one response, or only the error fields on failure.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class ConsumableListRequest : RequestBase
    {
        /// <summary>
        /// Each initializer gives its field an empty list, so after the failure constructor all
        /// three fields are empty lists rather than null. The success constructor replaces them
        /// with the caller's lists exactly as passed.
        /// </summary>
        private List<Consumable> firstConsumables = new List<Consumable>();

        private List<Consumable> secondConsumables = new List<Consumable>();

        private List<Consumable> thirdConsumables = new List<Consumable>();

        public ConsumableListRequest(int requestId, List<Consumable> firstConsumables, List<Consumable> secondConsumables, List<Consumable> thirdConsumables)
            : base(requestId)
        {
            this.firstConsumables = firstConsumables;
            this.secondConsumables = secondConsumables;
            this.thirdConsumables = thirdConsumables;
        }

        public ConsumableListRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
