using System;
using System.Data.SqlClient;
using VRAPIASM;

namespace VR2
{
	/// <summary>
	/// The Database section of VR2Config.xml and the connection built from it. authType is the
	/// index of the authentication combo: 0 SQL Authentication (user name and password), 1 Windows
	/// Authentication. dbType is kept as it is stored.
	/// </summary>
	public class DBServerSetting
	{
		public int dbType;
		public string sDBServer;
		public string sDBName;
		public int authType;
		public string sUserName;
		public string sPassword;
		public SqlConnection myConn;
		public string CallLogTableName;

		public DBServerSetting()
		{
			dbType = 0;
			sDBServer = "";
			sDBName = "";
			authType = 0;
			sUserName = "";
			sPassword = "";
			myConn = null;
			CallLogTableName = "calls";
		}

		public string GetConnStr()
		{
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
			builder.DataSource = sDBServer;
			builder.InitialCatalog = sDBName;
			if (authType == 1)
			{
				builder.IntegratedSecurity = true;
			}
			else
			{
				builder.UserID = sUserName;
				builder.Password = sPassword;
			}
			return builder.ConnectionString;
		}

		/// <summary>
		/// Opens myConn; false, with the reason in the log, when the server refuses or can't be
		/// reached.
		/// </summary>
		public bool ConnectDB()
		{
			try
			{
				myConn = new SqlConnection(GetConnStr());
				myConn.Open();
				return true;
			}
			catch (Exception ex)
			{
				VRAPIEnv.Log(1, ex.ToString());
				myConn = null;
				return false;
			}
		}

		public void DisconnectDB()
		{
			if (myConn != null)
			{
				myConn.Close();
				myConn = null;
			}
		}
	}
}
