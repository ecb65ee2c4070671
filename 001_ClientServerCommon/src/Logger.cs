/*
 * A process-wide singleton whose Error writes to standard error and formats only when arguments
 * are passed, so braces in a bare message print as they are.
 */
using System;

namespace ClientServerCommon
{
	public class Logger
	{
		private static readonly Logger instance = new Logger();
		public static Logger Instance { get { return instance; } }

		public void Error(string format, params object[] args)
		{
			Console.Error.WriteLine(args == null || args.Length == 0 ? format : string.Format(format, args));
		}
	}
}
