using System;
using System.Configuration;
using System.IO;

namespace Atlas.My
{
	/// <summary>
	/// The VB project's settings: the program's version, the folder of the report files, the address
	/// of the update file, and the remembered user ID (user scope, kept by Save).
	/// </summary>
	internal sealed class MySettings : ApplicationSettingsBase
	{
		private static readonly MySettings defaultInstance = (MySettings) Synchronized(new MySettings());

		public static MySettings Default
		{
			get { return defaultInstance; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue("1.0")]
		public string ProgramVerzija
		{
			get { return (string) this["ProgramVerzija"]; }
		}

		/// <summary>Folder of the .rpt files; a relative path is taken from the program's folder.</summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue("Reports")]
		public string PatekaProgram
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (string) this["PatekaProgram"]); }
		}

		/// <summary>Where frmGlavna asks for the update file: a server on this machine.</summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue("http://127.0.0.1:8765/Atlas/UpdateNov.txt")]
		public string UpdateAdresa
		{
			get { return (string) this["UpdateAdresa"]; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool PamtiID
		{
			get { return (bool) this["PamtiID"]; }
			set { this["PamtiID"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string ZapamtenoID
		{
			get { return (string) this["ZapamtenoID"]; }
			set { this["ZapamtenoID"] = value; }
		}
	}
}
