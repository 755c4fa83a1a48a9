/*
 * Writes a minutes:seconds.milliseconds timestamp, then each argument followed by a space, to the
 * console.
 */
using System;

namespace TextButton
{
	public class Helper
	{
		private Helper() { }

		public static void Trace(params Object[] list)
		{
			Console.Write(DateTime.Now.ToString("mm:ss.fff "));
			for (int i = 0;  i < list.Length;  i++) Console.Write("{0} ", list[i]);
			Console.WriteLine();
		}
	}
}
