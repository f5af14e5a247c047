using System;
using System.Windows.Forms;

namespace Atlas.My
{
	/// <summary>
	/// The VB application's start: Main runs the main form frmGlavna until the program ends.
	/// </summary>
	internal static class MyApplication
	{
		[STAThread]
		internal static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(MyProject.Forms.frmGlavna);
		}
	}
}
