using System;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The library's log. A category names the writer; BOTH marks lines that go to the console and
	/// the log file alike. Lines are written to the console.
	/// </summary>
	public static class Log
	{
		public const string BOTH = "BOTH";

		public static void Debug(string category, string message, params object[] args)
		{
			Write("D", category, message, args);
		}

		public static void Warn(string category, string message, params object[] args)
		{
			Write("W", category, message, args);
		}

		public static void Error(string category, string message, params object[] args)
		{
			Write("E", category, message, args);
		}

		private static void Write(string level, string category, string message, object[] args)
		{
			string text = (args == null || args.Length == 0) ? message : string.Format(message, args);
			Console.WriteLine("{0} [{1}] {2}", level, category, text);
		}
	}
}
