using System.Globalization;
using System.Windows.Forms;

namespace Atlas
{
	/// <summary>
	/// Program-wide state: the signed-in user, the keyboard languages, the state of the shared F2
	/// lookup (frmPrikazSifrarnik), the order handed to frmPromeniNaracki, and the SQL pieces the
	/// code-list forms search and filter with.
	/// </summary>
	static class modProgram
	{
		// Signed-in user (frmVlez fills these from dKorisnici).
		public static int KorisnikID;
		public static string KorisnikUser;
		public static string KorisnikIme;
		public static string KorisnikPrezime;
		public static string KorisnikEmail;
		public static string KorisnikLog;
		public static int KorisnikTip;

		// Keyboard languages: English for codes, Macedonian for names.
		public static InputLanguage EnglishInput = NajdiJazik("en");
		public static InputLanguage MacedonianInput = NajdiJazik("mk");

		// Lookup: the combo box that receives the chosen key, which code list is open (1 groups,
		// 2 partner types, 3 items, 4 partners, 5 banks, 6 municipalities, 7 places, 8 VAT rates,
		// 9 subgroups, 10 warehouses), what to search by (0 name and code, 1 name) and the columns.
		public static ComboBox ComboBoxPrenos;
		public static int Prebaraj;
		public static int BarajPo;
		public static string KojClen;
		public static string KojClen2;
		public static int Vrateno;

		// The search box of the code-list form that calls BarajVoSifrarnik.
		public static TextBox BarajTxt;

		// Key of the order opened in frmPromeniNaracki.
		public static string PromenaZaNaracka;

		private static InputLanguage NajdiJazik(string jazik)
		{
			foreach (InputLanguage il in InputLanguage.InstalledInputLanguages)
			{
				if (il.Culture.TwoLetterISOLanguageName == jazik)
					return il;
			}
			return InputLanguage.DefaultInputLanguage;
		}

		/// <summary>
		/// The SELECT of a code-list search: key and name of the rows of the table whose name or key
		/// begins with the text in BarajTxt, then the extra condition, in the given order.
		/// </summary>
		public static string BarajVoSifrarnik(string Kluc, string Ime, string Redosled, string Tabela, string Uslov)
		{
			string Tekst = BarajTxt.Text.Replace("'", "''");
			return "SELECT " + Kluc + ", " + Ime + " FROM " + Tabela
				+ " WHERE (" + Ime + " LIKE '" + Tekst + "%' OR " + Kluc + " LIKE '" + Tekst + "%')" + Uslov
				+ " ORDER BY " + Redosled;
		}

		/// <summary>The status filter that follows a WHERE: " AND col = 'FALSE'" (active) or 'TRUE' (passive).</summary>
		public static string ProveriStatusSifrarnik(string Kolona, string Status)
		{
			return " AND " + Kolona + " = '" + Status + "'";
		}

		/// <summary>The value in the given column of the row chosen in the lookup grid (column 0 is the key).</summary>
		public static object VratiGo(int Kolona)
		{
			return My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.CurrentRow.Cells[Kolona].Value;
		}
	}
}
