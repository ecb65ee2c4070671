using System;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The server's clock: the local clock moved by the offset the server last reported.
	/// </summary>
	public class ServerTime
	{
		private long offsetMilliseconds;

		/// <summary>
		/// Milliseconds since 1970-01-01 UTC on the server.
		/// </summary>
		public long NowMilliseconds
		{
			get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + offsetMilliseconds; }
		}

		/// <summary>
		/// Seconds since 1970-01-01 UTC on the server.
		/// </summary>
		public long CurServerTimeStamp
		{
			get { return NowMilliseconds / 1000; }
		}

		public DateTime Now
		{
			get { return ToDateTime(NowMilliseconds); }
		}

		public DateTime ToDateTime(long milliseconds)
		{
			return DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).LocalDateTime;
		}

		/// <summary>
		/// Sets the clock from a time the server sent, in milliseconds since 1970-01-01 UTC.
		/// </summary>
		public void Sync(long serverMilliseconds)
		{
			offsetMilliseconds = serverMilliseconds - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}
	}
}
