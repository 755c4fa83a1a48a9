using System;
using System.IO;

namespace Quatania.SettingsIO
{
	/// <summary>A settings file read by section and entry.</summary>
	public interface IReadOnlyProfile
	{
		string Name { get; }

		/// <summary>The value of the entry in the section, as text; null when either is missing.</summary>
		object GetValue(string section, string entry);
	}

	/// <summary>
	/// An ini file: "[SECTION]" lines, then "ENTRY=value" lines; names are matched without regard
	/// to case, ";" starts a comment line.
	/// </summary>
	public class Ini : IReadOnlyProfile
	{
		public Ini(string fileName)
		{
			Name = fileName;
		}

		public string Name { get; }

		public object GetValue(string section, string entry)
		{
			if (!File.Exists(Name))
				return null;
			string corrente = null;
			foreach (string riga in File.ReadAllLines(Name))
			{
				string r = riga.Trim();
				if (r.StartsWith("[") && r.EndsWith("]"))
					corrente = r.Substring(1, r.Length - 2).Trim();
				else if (!r.StartsWith(";") && r.Contains("=") && string.Equals(corrente, section, StringComparison.OrdinalIgnoreCase))
				{
					int i = r.IndexOf('=');
					if (string.Equals(r.Substring(0, i).Trim(), entry, StringComparison.OrdinalIgnoreCase))
						return r.Substring(i + 1).Trim();
				}
			}
			return null;
		}
	}
}
