/*
 * Wraps a list of exchange entries. The list is kept by reference as given, and after the failure
 * constructor it stays null.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class ExchangeListRequest : RequestBase
    {
        private List<Exchange> exchanges;

        public ExchangeListRequest(int requestId, List<Exchange> exchanges)
            : base(requestId)
        {
            this.exchanges = exchanges;
        }

        public ExchangeListRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
