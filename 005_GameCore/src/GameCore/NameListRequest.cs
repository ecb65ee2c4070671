/*
 * Wraps a list of strings kept by reference. After a failure the field is null, not an empty list.
 */
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class NameListRequest : RequestBase
    {
        private List<string> names;

        public NameListRequest(int requestId, List<string> names)
            : base(requestId)
        {
            this.names = names;
        }

        public NameListRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
