using System;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The server's clock, read as the local clock.
	/// </summary>
	public class ServerTime
	{
		/// <summary>
		/// Milliseconds since 1970-01-01 UTC on the server.
		/// </summary>
		public long NowMilliseconds
		{
			get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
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
	}
}
