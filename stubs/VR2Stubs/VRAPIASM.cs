// Stand-in for the recorder engine's VRAPIASM assembly: only its log call is used, and this
// stand-in writes each line to standard error.
using System;

namespace VRAPIASM
{
	public static class VRAPIEnv
	{
		public static void Log(int level, string text)
		{
			Console.Error.WriteLine("VR2 log [" + level + "] " + text);
		}
	}
}
