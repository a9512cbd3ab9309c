/*
 * Listens on a loopback port chosen by the system, answers one SMTP client on a background thread
 * with fixed success replies, and records every line it reads. Port can be read as soon as the
 * constructor returns. Received waits up to five seconds for the conversation to end before
 * returning the text.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VR2WinApp.Tests
{
	/// <summary>
	/// A one-message SMTP listener on 127.0.0.1 that keeps the whole conversation it received.
	/// </summary>
	internal class SmtpSink : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system pick a free port.
		/// </summary>
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		private readonly StringBuilder received = new StringBuilder();
		private readonly Thread thread;

		public SmtpSink()
		{
			listener.Start();
			thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		public int Port
		{
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		public string Received
		{
			get
			{
				// Join returns when the client has quit or after five seconds, so a timeout can
				// return only part of the conversation.
				thread.Join(5000);
				return received.ToString();
			}
		}

		private void Serve()
		{
			using (TcpClient client = listener.AcceptTcpClient())
			using (NetworkStream stream = client.GetStream())
			using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
			using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII))
			{
				writer.NewLine = "\r\n";
				writer.AutoFlush = true;
				writer.WriteLine("220 127.0.0.1 ready");
				string line;
				bool data = false;
				// Inside DATA, lines are only recorded until the lone dot, which gets 250. Outside
				// DATA, QUIT ends the session and any other command gets 250.
				while ((line = reader.ReadLine()) != null)
				{
					received.AppendLine(line);
					if (data)
					{
						if (line == ".")
						{
							data = false;
							writer.WriteLine("250 queued");
						}
					}
					else if (line.StartsWith("DATA"))
					{
						data = true;
						writer.WriteLine("354 go ahead");
					}
					else if (line.StartsWith("QUIT"))
					{
						writer.WriteLine("221 bye");
						break;
					}
					else
					{
						writer.WriteLine("250 ok");
					}
				}
			}
			listener.Stop();
		}

		public void Dispose()
		{
			// Stopping also refuses later connections; the email failure test depends on this.
			listener.Stop();
		}
	}
}
