/*
 * Reads the whole file once in the constructor into case-insensitive section and key dictionaries.
 * GetValue only looks values up and never reads the file again.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TRIAL.WELLATRA.ClassLibrary
{
	/// <summary>
	/// 設定ファイル（[section] と key=value の行）を読み込みます。
	/// </summary>
	public class INIFile
	{
		private readonly Dictionary<string, Dictionary<string, string>> sections =
			new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

		public INIFile(string folder, string fileName)
		{
			Dictionary<string, string> current = null;
			foreach (string raw in File.ReadAllLines(Path.Combine(folder, fileName)))
			{
				string line = raw.Trim();
				int equals = line.IndexOf('=');
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					sections[line.Substring(1, line.Length - 2).Trim()] = current;
				}
				else if (current != null && equals > 0 && !line.StartsWith(";"))
				{
					// Lines before the first section, lines starting with ';' and lines with no
					// text before '=' are skipped. The first '=' splits the line, so "a=b=c" gives
					// key a and value "b=c", and a repeated key keeps its last value.
					current[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
				}
			}
		}

		/// <summary>
		/// セクションのキーの値を返します。無い場合は空文字です。
		/// </summary>
		public string GetValue(string section, string key)
		{
			Dictionary<string, string> values;
			string value;
			if (sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
				return value;
			return "";
		}
	}
}
