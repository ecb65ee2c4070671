/*
 * Describes a boss state together with a time and an interval in seconds. Both constructors pass 0
 * as the request id.
 */
namespace GameCore
{
    internal sealed class BossStateRequest : RequestBase
    {
        private int bossState;

        private long time;

        private long intervalTimeSeconds;

        public BossStateRequest(int bossState, long time, long intervalTimeSeconds)
            : base(0)
        {
            this.bossState = bossState;
            this.time = time;
            this.intervalTimeSeconds = intervalTimeSeconds;
        }

        public BossStateRequest(int errorCode, string errorMessage)
            : base(0, errorCode, errorMessage)
        {
        }

        public override string ToString()
        {
            // The labels "time" and "intervalTimeSeconds" have no colon before their values, so
            // time 5 and interval 30 print as "time5, intervalTimeSeconds30".
            return string.Format("{0} (RequestID:{1}), bossState:{2}, time{3}, intervalTimeSeconds{4}", new object[] { base.GetType(), base.RequestId, bossState, time, intervalTimeSeconds });
        }
    }
}
