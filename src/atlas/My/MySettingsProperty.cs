namespace Atlas.My
{
	/// <summary>The VB project's My.Settings: the shared settings instance.</summary>
	internal static class MySettingsProperty
	{
		internal static MySettings Settings
		{
			get { return MySettings.Default; }
		}
	}
}
