/*
 * Defines time-duration codes 0 to 4 and registers the names of the four non-zero ones; Unknown
 * has no name, so GetNameByType(0) gives "".
 */
namespace ClientServerCommon
{
	public class _TimeDurationType : TypeNameContainer<_TimeDurationType>
	{
		public const int Unknown = 0;
		public const int Year = 1;
		public const int Month = 2;
		public const int Week = 3;
		public const int Day = 4;

		public static bool Initialize()
		{
			bool bResult = true;
			// &= evaluates every RegisterType call, so all four are attempted even after one
			// fails, and the result is false if any name or code was already taken.
			bResult &= RegisterType(@"Day", Day);
			bResult &= RegisterType(@"Week", Week);
			bResult &= RegisterType(@"Month", Month);
			bResult &= RegisterType(@"Year", Year);
			return bResult;
		}
	}
}
