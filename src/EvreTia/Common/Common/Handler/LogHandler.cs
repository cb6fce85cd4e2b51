#region Using Directives

using System;
using System.Globalization;
using System.IO;

#endregion

namespace FenriTor.Indexus.Common.Handler
{
	/// <summary>
	/// Log of the running program, written to Indexus.log in its base directory
	/// </summary>
	public static class LogHandler
	{
		private const string FileName = "Indexus.log";

		/// <summary>
		/// Log an error with its exception
		/// </summary>
		/// <param name="message">Message</param>
		/// <param name="ex">Exception</param>
		public static void Error(string message, Exception ex)
		{
			// The exception's ToString adds its type, message and stack trace.
			Write("ERROR", message + Environment.NewLine + ex);
		}

		/// <summary>
		/// Log an error
		/// </summary>
		/// <param name="message">Message</param>
		public static void Error(string message)
		{
			Write("ERROR", message);
		}

		/// <summary>
		/// Log a fatal error
		/// </summary>
		/// <param name="message">Message</param>
		public static void Fatal(string message)
		{
			Write("FATAL", message);
		}

		/// <summary>
		/// Log tracking data
		/// </summary>
		/// <param name="message">Message</param>
		public static void Tracking(string message)
		{
			Write("TRACKING", message);
		}

		private static void Write(string level, string message)
		{
			// Serializes writes within this process so that lines do not interleave.
			lock (typeof(LogHandler))
			{
				// Appends, creating the file if needed; the time stamp is local time in a
				// culture-independent pattern.
				File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + level + " " + message + Environment.NewLine);
			}
		}
	}
}
