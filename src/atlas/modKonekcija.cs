namespace Atlas
{
	/// <summary>
	/// The program's connection to its database: the server, the database (also handed to the report
	/// logon) and the connection string every form opens.
	/// </summary>
	static class modKonekcija
	{
		public static string Server = "127.0.0.1";
		public static string Baza = "Atlas";
		public static string KonekcijaGlavna = "Data Source=" + Server + ";Initial Catalog=" + Baza + ";Integrated Security=True";
	}
}
