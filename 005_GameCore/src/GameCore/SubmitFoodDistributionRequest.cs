using System.Collections.Generic;

namespace GameCore
{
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
    }
}
