/*
 * Starts one TdsServer the first time Port is read and shares it, under a lock, for the rest of
 * the run. ConnectionString carries that port, so Exec, Query and AddCall all open a fresh
 * connection to the same server. AddCall builds its INSERT on Exec.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using SqlServerStandIn;

namespace VR2WinApp.Tests
{
	/// <summary>
	/// The SQL Server stand-in, started once for the test run on a free port of 127.0.0.1 with the
	/// login and database of the shipped VR2Config.xml.
	/// </summary>
	internal static class StandIn
	{
		private static TdsServer server;

		public static int Port
		{
			get
			{
				lock (typeof(StandIn))
				{
					if (server == null)
					{
						// Port 0 lets the server pick a free port, and server.Port then reports
						// the one it actually bound.
						server = new TdsServer(0, "vr2", "vr2", "VR2", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "calls.sql"));
						server.Start();
					}
					return server.Port;
				}
			}
		}

		public static string ConnectionString
		{
			// Reading Port here starts the server if no caller has started it yet.
			get { return "Data Source=127.0.0.1," + Port + ";Initial Catalog=VR2;User ID=vr2;Password=vr2"; }
		}

		public static int Exec(string sql, params object[] nameValues)
		{
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			using (SqlCommand cmd = new SqlCommand(sql, conn))
			{
				conn.Open();
				// Arguments alternate name and value, e.g. ("@a", 1, "@b", 2) adds two parameters,
				// taken at i = 0 and i = 2, so they must come in pairs.
				for (int i = 0; i < nameValues.Length; i += 2)
					cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
				return cmd.ExecuteNonQuery();
			}
		}

		public static List<object[]> Query(string sql)
		{
			List<object[]> rows = new List<object[]>();
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			using (SqlCommand cmd = new SqlCommand(sql, conn))
			{
				conn.Open();
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						object[] row = new object[reader.FieldCount];
						// Fills the row in column order, so row[0] is the first selected column.
						reader.GetValues(row);
						rows.Add(row);
					}
				}
			}
			return rows;
		}

		/// <summary>
		/// Stores a call as the recorder does.
		/// </summary>
		public static void AddCall(string uid, string caller, string callee, DateTime init, int duration, string path)
		{
			// TimeBegin repeats TimeInit, and TimeEnd is init plus duration seconds: 10:00:00 with
			// 90 gives 10:01:30.
			Exec("INSERT INTO calls(ChanID, Succeed, CallerID, CalleeID, TimeInit, TimeBegin, TimeEnd, Duration, UniqueID, RecordPath, RecordFileNum, DIR, VRType)"
				+ " VALUES(1, 1, @caller, @callee, @init, @init, @end, @duration, @uid, @path, 0, 0, 0)",
				"@caller", caller, "@callee", callee, "@init", init, "@end", init.AddSeconds(duration), "@duration", duration, "@uid", uid, "@path", path);
		}
	}
}
