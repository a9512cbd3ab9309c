// Stand-in for Microsoft SQL Server, which can't be had here. A small TDS 7.4 server on 127.0.0.1
// for Mono's System.Data.SqlClient that hands the SQL on to SQLite (SqlBackend.cs). It knows the
// one SQL login and database it was started with and refuses others with SQL Server's login
// errors. It answers that encryption is not supported, so nothing is encrypted. It serves SQL
// batches and sp_executesql calls with their parameters, and returns result sets, row counts and
// errors.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
	public class TdsServer
	{
		private const int PacketSize = 4096;
		private readonly TcpListener listener;
		private readonly string login;
		private readonly string password;
		private readonly string database;
		private readonly SqlBackend backend;

		public TdsServer(int port, string login, string password, string database, string schemaFile)
		{
			this.login = login;
			this.password = password;
			this.database = database;
			backend = new SqlBackend(File.ReadAllText(schemaFile));
			listener = new TcpListener(IPAddress.Loopback, port);
		}

		public int Port
		{
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		public void Start()
		{
			listener.Start();
			Thread accept = new Thread(AcceptLoop);
			accept.IsBackground = true;
			accept.Start();
		}

		public void Stop()
		{
			listener.Stop();
		}

		private void AcceptLoop()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				Thread session = new Thread(() => Serve(client));
				session.IsBackground = true;
				session.Start();
			}
		}

		private void Serve(TcpClient client)
		{
			try
			{
				using (client)
				using (NetworkStream stream = client.GetStream())
				{
					bool loggedIn = false;
					byte type;
					byte[] message;
					while ((message = ReadMessage(stream, out type)) != null)
					{
						TokenWriter reply = new TokenWriter();
						if (type == 0x12)
						{
							WritePrelogin(reply);
						}
						else if (type == 0x10)
						{
							loggedIn = Login(message, reply);
						}
						else if (!loggedIn)
						{
							return;
						}
						else if (type == 0x01)
						{
							int start = BitConverter.ToInt32(message, 0);
							backend.Execute(Encoding.Unicode.GetString(message, start, message.Length - start), new Dictionary<string, object>(), reply, false);
						}
						else if (type == 0x03)
						{
							ExecuteRpc(message, reply);
						}
						else if (type == 0x06)
						{
							reply.Done(0xFD, TokenWriter.DoneAttention, 0);
						}
						else
						{
							// Message types other than prelogin, login, SQL batch, RPC and
							// attention get this error, whereas SQL Server also serves others,
							// such as bulk loads and transaction manager requests.
							reply.Error(50000, "The stand-in does not serve TDS messages of type " + type + ".");
							reply.Done(0xFD, TokenWriter.DoneError, 0);
						}
						WriteMessage(stream, reply.ToArray());
						if (type == 0x10 && !loggedIn)
							return;
					}
				}
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
		}

		/// <summary>
		/// Reads packets up to the one marked end of message; null when the client has gone.
		/// </summary>
		private static byte[] ReadMessage(Stream stream, out byte type)
		{
			MemoryStream message = new MemoryStream();
			type = 0;
			while (true)
			{
				byte[] header = ReadExactly(stream, 8);
				if (header == null)
					return null;
				type = header[0];
				int length = (header[2] << 8) | header[3];
				byte[] body = ReadExactly(stream, length - 8);
				if (body == null)
					return null;
				message.Write(body, 0, body.Length);
				if ((header[1] & 0x01) != 0)
					return message.ToArray();
			}
		}

		private static byte[] ReadExactly(Stream stream, int count)
		{
			byte[] buffer = new byte[count];
			int done = 0;
			while (done < count)
			{
				int n = stream.Read(buffer, done, count - done);
				if (n <= 0)
					return null;
				done += n;
			}
			return buffer;
		}

		/// <summary>
		/// Sends a reply as tabular result packets of at most PacketSize bytes.
		/// </summary>
		private static void WriteMessage(Stream stream, byte[] payload)
		{
			int offset = 0;
			byte packetId = 1;
			do
			{
				int chunk = Math.Min(PacketSize - 8, payload.Length - offset);
				bool last = offset + chunk == payload.Length;
				byte[] packet = new byte[chunk + 8];
				packet[0] = 0x04;
				packet[1] = (byte)(last ? 0x01 : 0x00);
				packet[2] = (byte)((chunk + 8) >> 8);
				packet[3] = (byte)(chunk + 8);
				packet[5] = 0x34;
				packet[6] = packetId++;
				Buffer.BlockCopy(payload, offset, packet, 8, chunk);
				stream.Write(packet, 0, packet.Length);
				offset += chunk;
			}
			while (offset < payload.Length);
			stream.Flush();
		}

		private static void WritePrelogin(TokenWriter reply)
		{
			// Options VERSION, ENCRYPTION, INSTOPT and MARS, then their data after the terminator.
			byte[] options = { 0x00, 0x01, 0x04, 0x02 };
			int[] lengths = { 6, 1, 1, 1 };
			int offset = options.Length * 5 + 1;
			for (int i = 0; i < options.Length; i++)
			{
				reply.Byte(options[i]);
				reply.Byte((byte)(offset >> 8));
				reply.Byte((byte)offset);
				reply.Byte(0);
				reply.Byte((byte)lengths[i]);
				offset += lengths[i];
			}
			reply.Byte(0xFF);
			reply.Bytes(new byte[] { 15, 0, 0x07, 0xD0, 0, 0 });
			reply.Byte(0x02); // encryption not supported
			reply.Byte(0x00); // the instance name fits
			reply.Byte(0x00); // no MARS
		}

		private static string LoginString(byte[] message, int at)
		{
			int offset = BitConverter.ToUInt16(message, at);
			int chars = BitConverter.ToUInt16(message, at + 2);
			return Encoding.Unicode.GetString(message, offset, chars * 2);
		}

		/// <summary>
		/// Checks the LOGIN7 record against the login and database given at start.
		/// </summary>
		private bool Login(byte[] message, TokenWriter reply)
		{
			bool integrated = (message[25] & 0x80) != 0;
			string user = LoginString(message, 40);
			// The password travels with each byte's nibbles swapped and XORed with 0xA5.
			byte[] secret = new byte[BitConverter.ToUInt16(message, 46) * 2];
			int at = BitConverter.ToUInt16(message, 44);
			for (int i = 0; i < secret.Length; i++)
			{
				int b = message[at + i] ^ 0xA5;
				secret[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
			}
			string typedPassword = Encoding.Unicode.GetString(secret);
			string requestedDb = LoginString(message, 68);

			if (integrated)
			{
				// Integrated authentication is refused on every login, whereas SQL Server would
				// check the Windows account; only SQL logins get any further here.
				reply.Error(18452, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.", 14);
			}
			else if (!string.Equals(user, login, StringComparison.OrdinalIgnoreCase) || typedPassword != password)
			{
				reply.Error(18456, "Login failed for user '" + user + "'.", 14);
			}
			else if (requestedDb.Length > 0 && !string.Equals(requestedDb, database, StringComparison.OrdinalIgnoreCase))
			{
				reply.Error(4060, "Cannot open database \"" + requestedDb + "\" requested by the login. The login failed.", 11);
				reply.Error(18456, "Login failed for user '" + user + "'.", 14);
			}
			else
			{
				reply.EnvChange(1, database, "master");
				reply.EnvChange(2, "us_english", "");
				reply.CollationChange();
				reply.EnvChange(4, PacketSize.ToString(), PacketSize.ToString());
				reply.LoginAck();
				reply.Done(0xFD, 0, 0);
				return true;
			}
			reply.Done(0xFD, TokenWriter.DoneError, 0);
			return false;
		}

		/// <summary>
		/// Serves sp_executesql: the statement, the parameter declarations, then the parameters.
		/// </summary>
		private void ExecuteRpc(byte[] message, TokenWriter reply)
		{
			TdsReader reader = new TdsReader(message, BitConverter.ToInt32(message, 0));
			int procId = -1;
			if (reader.UShort() == 0xFFFF)
				procId = reader.UShort();
			else
				reader.Skip(-2).UsVarChar();
			reader.UShort(); // option flags
			// Any procedure other than the one with the well-known ID 10, sp_executesql, is
			// refused, and so is every procedure sent by name, whereas SQL Server runs any stored
			// procedure that exists.
			if (procId != 10)
			{
				reply.Error(2812, "The stand-in only runs stored procedure sp_executesql.");
				reply.Done(0xFE, TokenWriter.DoneError, 0);
				return;
			}
			string statement = null;
			Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			try
			{
				for (int i = 0; !reader.AtEnd; i++)
				{
					string name = reader.BVarChar();
					// Status flags are read and dropped, so output parameters get no value back,
					// unlike SQL Server, which returns them after the call.
					reader.Byte(); // status flags
					object value = reader.TypedValue();
					// The second parameter, the declarations, is skipped and never checked; SQL
					// Server parses it and reports parameters that do not match it.
					if (i == 0)
						statement = (string)value;
					else if (i > 1)
						parameters[name] = value;
				}
			}
			catch (NotSupportedException ex)
			{
				reply.Error(8016, ex.Message);
				reply.Done(0xFE, TokenWriter.DoneError, 0);
				return;
			}
			backend.Execute(statement, parameters, reply, true);
		}
	}

	/// <summary>
	/// Reads the little-endian fields of a client message.
	/// </summary>
	internal class TdsReader
	{
		private readonly byte[] data;
		private int pos;

		public TdsReader(byte[] data, int start)
		{
			this.data = data;
			pos = start;
		}

		public bool AtEnd
		{
			get { return pos >= data.Length; }
		}

		public TdsReader Skip(int count)
		{
			pos += count;
			return this;
		}

		public byte Byte()
		{
			return data[pos++];
		}

		public ushort UShort()
		{
			ushort v = BitConverter.ToUInt16(data, pos);
			pos += 2;
			return v;
		}

		private byte[] Take(int count)
		{
			byte[] v = new byte[count];
			Buffer.BlockCopy(data, pos, v, 0, count);
			pos += count;
			return v;
		}

		public string BVarChar()
		{
			return Encoding.Unicode.GetString(Take(Byte() * 2));
		}

		public string UsVarChar()
		{
			return Encoding.Unicode.GetString(Take(UShort() * 2));
		}

		/// <summary>
		/// A parameter's TYPE_INFO and value, for the types that SqlClient sends for string, int,
		/// bool, double and DateTime values.
		/// </summary>
		public object TypedValue()
		{
			byte type = Byte();
			switch (type)
			{
				case 0x26: // INTN
				case 0x68: // BITN
				case 0x6D: // FLTN
				case 0x6F: // DATETIMN
					{
						Byte();
						int length = Byte();
						if (length == 0)
							return null;
						byte[] v = Take(length);
						if (type == 0x68)
							return v[0] != 0;
						if (type == 0x6D)
							return length == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
						if (type == 0x6F)
							return length == 4
								? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2))
								: new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(v, 4) / 0.3));
						if (length == 1)
							return (long)v[0];
						if (length == 2)
							return (long)BitConverter.ToInt16(v, 0);
						return length == 4 ? BitConverter.ToInt32(v, 0) : BitConverter.ToInt64(v, 0);
					}
				case 0xE7: // NVARCHAR
				case 0xEF: // NCHAR
					{
						ushort maxLength = UShort();
						Take(5); // collation
						if (maxLength != 0xFFFF)
						{
							ushort length = UShort();
							return length == 0xFFFF ? null : Encoding.Unicode.GetString(Take(length));
						}
						// nvarchar(max) comes in chunks after an 8-byte total length.
						if (BitConverter.ToUInt64(Take(8), 0) == ulong.MaxValue)
							return null;
						MemoryStream text = new MemoryStream();
						int chunk;
						while ((chunk = BitConverter.ToInt32(Take(4), 0)) != 0)
							text.Write(Take(chunk), 0, chunk);
						return Encoding.Unicode.GetString(text.ToArray());
					}
				default:
					// Parameter types other than these six are refused, while SQL Server takes
					// every TDS type, including decimal, varbinary and the newer date types.
					throw new NotSupportedException("The stand-in does not take parameters of TDS type 0x" + type.ToString("X2") + ".");
			}
		}
	}

	/// <summary>
	/// Builds the tokens of a reply.
	/// </summary>
	public class TokenWriter
	{
		public const ushort DoneMore = 0x01;
		public const ushort DoneError = 0x02;
		public const ushort DoneCount = 0x10;
		public const ushort DoneAttention = 0x20;
		// SQL_Latin1_General_CP1_CI_AS
		private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		private readonly MemoryStream buffer = new MemoryStream();

		public byte[] ToArray()
		{
			return buffer.ToArray();
		}

		public void Byte(byte value)
		{
			buffer.WriteByte(value);
		}

		public void Bytes(byte[] value)
		{
			buffer.Write(value, 0, value.Length);
		}

		public void UShort(int value)
		{
			Bytes(BitConverter.GetBytes((ushort)value));
		}

		public void BVarChar(string value)
		{
			Byte((byte)value.Length);
			Bytes(Encoding.Unicode.GetBytes(value));
		}

		private void UsVarChar(string value)
		{
			UShort(value.Length);
			Bytes(Encoding.Unicode.GetBytes(value));
		}

		public void EnvChange(byte type, string newValue, string oldValue)
		{
			Byte(0xE3);
			UShort(3 + 2 * (newValue.Length + oldValue.Length));
			Byte(type);
			BVarChar(newValue);
			BVarChar(oldValue);
		}

		public void CollationChange()
		{
			Byte(0xE3);
			UShort(1 + 1 + Collation.Length + 1);
			Byte(7);
			Byte((byte)Collation.Length);
			Bytes(Collation);
			Byte(0);
		}

		public void LoginAck()
		{
			const string name = "SQL Server stand-in";
			Byte(0xAD);
			UShort(1 + 4 + 1 + 2 * name.Length + 4);
			Byte(1);
			Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
			BVarChar(name);
			Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
		}

		public void Error(int number, string message, byte severity = 16)
		{
			const string server = "127.0.0.1";
			Byte(0xAA);
			UShort(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
			Bytes(BitConverter.GetBytes(number));
			Byte(1);
			Byte(severity);
			UsVarChar(message);
			BVarChar(server);
			BVarChar("");
			Bytes(BitConverter.GetBytes(1));
		}

		/// <summary>
		/// DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF) with a row count.
		/// </summary>
		public void Done(byte token, ushort status, long rowCount)
		{
			Byte(token);
			UShort(status);
			UShort(0);
			Bytes(BitConverter.GetBytes(rowCount));
		}

		public void ReturnStatus(int value)
		{
			Byte(0x79);
			Bytes(BitConverter.GetBytes(value));
		}

		public void ColumnMetadata(IList<string> names, IList<SqlType> types)
		{
			Byte(0x81);
			UShort(names.Count);
			for (int i = 0; i < names.Count; i++)
			{
				Bytes(new byte[4]); // user type
				UShort(0x0001); // nullable
				switch (types[i])
				{
					case SqlType.Int: Byte(0x26); Byte(4); break;
					case SqlType.Bit: Byte(0x68); Byte(1); break;
					case SqlType.Float: Byte(0x6D); Byte(8); break;
					case SqlType.DateTime: Byte(0x6F); Byte(8); break;
					// Every column not typed int, bit, float or datetime is described as
					// nvarchar(4000), whereas SQL Server describes each column by its own type.
					default: Byte(0xE7); UShort(8000); Bytes(Collation); break;
				}
				BVarChar(names[i]);
			}
		}

		public void Row(IList<object> values, IList<SqlType> types)
		{
			Byte(0xD1);
			for (int i = 0; i < values.Count; i++)
			{
				object v = values[i];
				if (types[i] == SqlType.NVarChar)
				{
					if (v == null)
					{
						UShort(0xFFFF);
					}
					else
					{
						byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
						UShort(text.Length);
						Bytes(text);
					}
				}
				else if (v == null)
				{
					Byte(0);
				}
				else if (types[i] == SqlType.Int)
				{
					Byte(4);
					Bytes(BitConverter.GetBytes(Convert.ToInt32(v)));
				}
				else if (types[i] == SqlType.Bit)
				{
					Byte(1);
					Byte((byte)(Convert.ToInt64(v) != 0 ? 1 : 0));
				}
				else if (types[i] == SqlType.Float)
				{
					Byte(8);
					Bytes(BitConverter.GetBytes(Convert.ToDouble(v)));
				}
				else
				{
					DateTime t = (DateTime)v;
					Byte(8);
					Bytes(BitConverter.GetBytes((t.Date - new DateTime(1900, 1, 1)).Days));
					Bytes(BitConverter.GetBytes((uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3)));
				}
			}
		}
	}
}
