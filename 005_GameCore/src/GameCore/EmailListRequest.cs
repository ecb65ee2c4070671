/*
 * Holds a list of emails together with an integer email type.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class EmailListRequest : RequestBase
    {
        private int emailType;

        private List<EmailPlayer> emails;

        public EmailListRequest(int requestId, int emailType, List<EmailPlayer> emails)
            : base(requestId)
        {
            this.emailType = emailType;
            this.emails = emails;
        }

        /// <summary>
        /// On failure emailType is 0 and emails is null, so a type of 0 is only meaningful
        /// alongside the error code.
        /// </summary>
        public EmailListRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
