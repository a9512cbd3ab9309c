// Stand-in for the telephony engine's GTAPIASM assembly, which is a device driver library and is not
// rebuilt here. GTAPIEnv is a plain base class whose event methods do nothing; no engine runs, so
// events come only from whoever plays the engine's part. GTEncode.FileDecode reads this stand-in's
// own recording format, which is gzip of the plain audio file.
using System.IO;
using System.IO.Compression;

namespace GTAPIASM
{
	public class GTAPIEnv
	{
		public virtual void On_RecvConnected(int ch) { }
		public virtual void On_RecvOffered(int ch, string sCaller, string sCallee, string sDestAddr, string sViaAddr, string sFromIP, ushort nFromPort) { }
		public virtual void On_RecvDialing(int ch, string sCaller, string sCallee) { }
		public virtual void On_RecvRinging(int ch) { }
		public virtual void On_RecvIdle(int ch, int code, string desc) { }
		public virtual void On_RecvRegStatus(int user_id, int status, int regtime) { }
		public virtual void On_RecvHolding(int ch, int hold_on) { }
	}

	public static class GTEncode
	{
		/// <summary>
		/// Decodes a .wzp/.mzp/.gzp recording (src) into the plain .wav/.mp3/.gsm file (dest).
		/// </summary>
		public static void FileDecode(string src, string dest)
		{
			// Under Mono, MONO_IOMAP maps the backslashes of a file's path but not those of the
			// folders that the program creates, so the destination's folder is made here.
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(dest.Replace('\\', Path.DirectorySeparatorChar))));
			using (FileStream input = File.OpenRead(src))
			using (GZipStream gzip = new GZipStream(input, CompressionMode.Decompress))
			using (FileStream output = File.Create(dest))
			{
				gzip.CopyTo(output);
			}
		}
	}
}
