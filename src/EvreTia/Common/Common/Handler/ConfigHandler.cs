#region Using Directives

using System;
using System.Configuration;
using System.Globalization;

#endregion

namespace FenriTor.Indexus.Common.Handler
{
	/// <summary>
	/// Settings of the running program from appSettings of its config file
	/// </summary>
	public static class ConfigHandler
	{
		/// <summary>
		/// Retrieve a setting as double
		/// </summary>
		/// <param name="key">Name of the setting</param>
		public static double GetDoubleValueFromConfigByKey(string key)
		{
			// Invariant culture, so "0.5" parses alike under every locale; a missing key or a bad
			// value throws.
			return Double.Parse(ConfigurationManager.AppSettings[key], CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Retrieve a setting as int
		/// </summary>
		/// <param name="key">Name of the setting</param>
		public static int GetIntValueFromConfigByKey(string key)
		{
			// Throws also when the value is outside the Int32 range.
			return Int32.Parse(ConfigurationManager.AppSettings[key], CultureInfo.InvariantCulture);
		}
	}
}
