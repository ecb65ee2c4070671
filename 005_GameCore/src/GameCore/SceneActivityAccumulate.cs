using System.Collections.Generic;
using WeldaNix.ClientClass;

namespace GameCore
{
    /// <summary>
    /// The recharge accumulation activity: the steps of money recharged and their rewards.
    /// </summary>
    public class SceneActivityAccumulate : BasicActivity
    {
        public class AccumulateData : ActivityData
        {
            public List<Accumulate> Accumulates = new List<Accumulate>();
        }

        public AccumulateData Data = new AccumulateData();
    }
}
