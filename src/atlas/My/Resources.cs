using System.Drawing;

namespace Atlas.My.Resources
{
	/// <summary>
	/// The VB project's resources: the button bitmaps. The resource file is not in the repository, so
	/// each bitmap is a blank placeholder of the toolbar size.
	/// </summary>
	internal static class Resources
	{
		private static Bitmap Prazna(ref Bitmap slika)
		{
			if (slika == null)
				slika = new Bitmap(24, 24);
			return slika;
		}

		private static Bitmap m_Izlezi_sredno;
		internal static Bitmap Izlezi_sredno { get { return Prazna(ref m_Izlezi_sredno); } }

		private static Bitmap m_brisiprazno_sredno;
		internal static Bitmap brisiprazno_sredno { get { return Prazna(ref m_brisiprazno_sredno); } }

		private static Bitmap m_dodadi_sredno;
		internal static Bitmap dodadi_sredno { get { return Prazna(ref m_dodadi_sredno); } }

		private static Bitmap m_excel_sredno;
		internal static Bitmap excel_sredno { get { return Prazna(ref m_excel_sredno); } }

		private static Bitmap m_nov_sredno;
		internal static Bitmap nov_sredno { get { return Prazna(ref m_nov_sredno); } }

		private static Bitmap m_ok_sredno;
		internal static Bitmap ok_sredno { get { return Prazna(ref m_ok_sredno); } }

		private static Bitmap m_pecati_sredno;
		internal static Bitmap pecati_sredno { get { return Prazna(ref m_pecati_sredno); } }

		private static Bitmap m_prikazi_sredno;
		internal static Bitmap prikazi_sredno { get { return Prazna(ref m_prikazi_sredno); } }

		private static Bitmap m_promeni_sredno;
		internal static Bitmap promeni_sredno { get { return Prazna(ref m_promeni_sredno); } }

		private static Bitmap m_promeni_sredno1;
		internal static Bitmap promeni_sredno1 { get { return Prazna(ref m_promeni_sredno1); } }

	}
}
