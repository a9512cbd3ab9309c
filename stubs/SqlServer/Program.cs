// Starts the SQL Server stand-in (see TdsServer.cs) until Enter is pressed or the process is ended.
using System;
using System.Threading;

namespace SqlServerStandIn
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length != 5)
			{
				Console.Error.WriteLine("usage: SqlServerStandIn.exe PORT LOGIN PASSWORD DATABASE SCHEMA.sql");
				return 2;
			}
			TdsServer server = new TdsServer(int.Parse(args[0]), args[1], args[2], args[3], args[4]);
			server.Start();
			Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + server.Port + ", database " + args[3]);
			// With no console to read from (started in the background), it runs until killed.
			if (Console.In.ReadLine() == null)
				Thread.Sleep(Timeout.Infinite);
			server.Stop();
			return 0;
		}
	}
}
