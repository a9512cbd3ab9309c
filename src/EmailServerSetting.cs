using System;

namespace VR2
{
	/// <summary>
	/// The SMTPServer section of VR2Config.xml, used to send recordings by email.
	/// </summary>
	public class EmailServerSetting
	{
		public string emailServer;
		public UInt16 emailPort;
		public string emailAddr;
		public string emailPassword;
		public bool emailSSL;

		public EmailServerSetting()
		{
			emailServer = "";
			emailPort = 25;
			emailAddr = "";
			emailPassword = "";
			emailSSL = false;
		}
	}
}
