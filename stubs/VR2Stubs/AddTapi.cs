// Stand-in for Traysoft's AddTapi component, a commercial TAPI library that needs a bought serial
// number. The program only holds a placeholder serial, so this stand-in always refuses:
// Initialize throws TapiException, Lines stays empty and Shutdown does nothing. No key exists.
using System;
using System.Collections.Generic;

namespace Traysoft.AddTapi
{
	public class TapiException : Exception
	{
		public TapiException(string message) : base(message) { }
	}

	public class TapiLine
	{
		public string Name { get; private set; }

		public override string ToString()
		{
			return Name;
		}
	}

	public static class TapiApp
	{
		private static readonly List<TapiLine> lines = new List<TapiLine>();

		public static string SerialNumber { get; set; }

		public static IList<TapiLine> Lines
		{
			get { return lines.AsReadOnly(); }
		}

		public static void Initialize(string appName)
		{
			throw new TapiException("AddTapi is not licensed: the serial number '" + SerialNumber + "' is not valid.");
		}

		public static void Shutdown()
		{
		}
	}
}
