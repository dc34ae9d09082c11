/*
 * Appends timestamped INFO or ERROR lines to a file named by the date at the time of Open. PutLog
 * needs Open first, and the two-string overload always logs as an error.
 */
using System;
using System.IO;

namespace TRIAL.WELLATRA.ClassLibrary
{
	/// <summary>
	/// 指定フォルダに日付ごとのログファイル（yyyyMMdd.log）を書きます。
	/// </summary>
	public class LogFile
	{
		private readonly string folder;
		private StreamWriter writer;

		public LogFile(string folder)
		{
			this.folder = folder;
		}

		public void Open()
		{
			Directory.CreateDirectory(folder);
			// Passing true appends to an existing file for the same day instead of overwriting it.
			writer = new StreamWriter(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"), true);
		}

		public void PutLog(bool isErrLog, string message)
		{
			writer.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (isErrLog ? " [ERROR] " : " [INFO] ") + message);
		}

		public void PutLog(string simpleMsg, string detail)
		{
			PutLog(true, simpleMsg + " : " + detail);
		}

		public void Close()
		{
			writer.Close();
		}
	}
}
