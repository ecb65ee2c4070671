/*
 * Wraps a list of integers stored by reference as given. The failure constructor leaves the field
 * null rather than empty.
 */
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class IntListRequest : RequestBase
    {
        private List<int> values;

        public IntListRequest(int requestId, List<int> values)
            : base(requestId)
        {
            this.values = values;
        }

        public IntListRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
