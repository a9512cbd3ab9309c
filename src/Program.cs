using System;
using System.Windows.Forms;

namespace VR2WinApp
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application: opens the softphone window.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new RTListenSoftphone());
		}
	}
}
