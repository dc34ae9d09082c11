/*
 * Reads UserID and UserName from setting.ini in the current directory on the first Instance access
 * and keeps them, so later edits to the file are not seen. Missing keys give empty strings.
 */
using System.IO;

namespace TRIAL.WELLATRA.ClassLibrary
{
	/// <summary>
	/// ログインしている利用者。setting.ini の [PubSection] から読み込みます。
	/// </summary>
	public class PubSection
	{
		private static PubSection instance;

		public string UserID;
		public string UserName;

		public static PubSection Instance
		{
			get
			{
				if (instance == null)
				{
					INIFile ini = new INIFile(Directory.GetCurrentDirectory(), "setting.ini");
					instance = new PubSection();
					instance.UserID = ini.GetValue("PubSection", "UserID");
					instance.UserName = ini.GetValue("PubSection", "UserName");
				}
				return instance;
			}
		}
	}
}
