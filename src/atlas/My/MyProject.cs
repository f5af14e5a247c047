using System;
using System.Windows.Forms;

namespace Atlas.My
{
	/// <summary>
	/// The VB project's My.MyProject: the default instance of each form. A form is made on first use
	/// and made again once it has been closed (disposed), so Close() and a later Show() on the same
	/// property give a fresh window.
	/// </summary>
	internal static class MyProject
	{
		private static readonly MyForms m_Forms = new MyForms();

		internal static MyForms Forms
		{
			get { return m_Forms; }
		}

		internal sealed class MyForms
		{
			private frmArtikli m_frmArtikli;
			public frmArtikli frmArtikli
			{
				get { m_frmArtikli = Create__Instance__(m_frmArtikli); return m_frmArtikli; }
				set { Dispose__Instance__(ref m_frmArtikli, value); }
			}

			private frmDelPartneri m_frmDelPartneri;
			public frmDelPartneri frmDelPartneri
			{
				get { m_frmDelPartneri = Create__Instance__(m_frmDelPartneri); return m_frmDelPartneri; }
				set { Dispose__Instance__(ref m_frmDelPartneri, value); }
			}

			private frmGlavna m_frmGlavna;
			public frmGlavna frmGlavna
			{
				get { m_frmGlavna = Create__Instance__(m_frmGlavna); return m_frmGlavna; }
				set { Dispose__Instance__(ref m_frmGlavna, value); }
			}

			private frmGrupiArtikli m_frmGrupiArtikli;
			public frmGrupiArtikli frmGrupiArtikli
			{
				get { m_frmGrupiArtikli = Create__Instance__(m_frmGrupiArtikli); return m_frmGrupiArtikli; }
				set { Dispose__Instance__(ref m_frmGrupiArtikli, value); }
			}

			private frmIzborGodina m_frmIzborGodina;
			public frmIzborGodina frmIzborGodina
			{
				get { m_frmIzborGodina = Create__Instance__(m_frmIzborGodina); return m_frmIzborGodina; }
				set { Dispose__Instance__(ref m_frmIzborGodina, value); }
			}

			private frmIzlezi m_frmIzlezi;
			public frmIzlezi frmIzlezi
			{
				get { m_frmIzlezi = Create__Instance__(m_frmIzlezi); return m_frmIzlezi; }
				set { Dispose__Instance__(ref m_frmIzlezi, value); }
			}

			private frmLagerLista m_frmLagerLista;
			public frmLagerLista frmLagerLista
			{
				get { m_frmLagerLista = Create__Instance__(m_frmLagerLista); return m_frmLagerLista; }
				set { Dispose__Instance__(ref m_frmLagerLista, value); }
			}

			private frmMesta m_frmMesta;
			public frmMesta frmMesta
			{
				get { m_frmMesta = Create__Instance__(m_frmMesta); return m_frmMesta; }
				set { Dispose__Instance__(ref m_frmMesta, value); }
			}

			private frmPecati m_frmPecati;
			public frmPecati frmPecati
			{
				get { m_frmPecati = Create__Instance__(m_frmPecati); return m_frmPecati; }
				set { Dispose__Instance__(ref m_frmPecati, value); }
			}

			private frmPregledIzlezi m_frmPregledIzlezi;
			public frmPregledIzlezi frmPregledIzlezi
			{
				get { m_frmPregledIzlezi = Create__Instance__(m_frmPregledIzlezi); return m_frmPregledIzlezi; }
				set { Dispose__Instance__(ref m_frmPregledIzlezi, value); }
			}

			private frmPregledVlezovi m_frmPregledVlezovi;
			public frmPregledVlezovi frmPregledVlezovi
			{
				get { m_frmPregledVlezovi = Create__Instance__(m_frmPregledVlezovi); return m_frmPregledVlezovi; }
				set { Dispose__Instance__(ref m_frmPregledVlezovi, value); }
			}

			private frmPriem m_frmPriem;
			public frmPriem frmPriem
			{
				get { m_frmPriem = Create__Instance__(m_frmPriem); return m_frmPriem; }
				set { Dispose__Instance__(ref m_frmPriem, value); }
			}

			private frmPrikazSifrarnik m_frmPrikazSifrarnik;
			public frmPrikazSifrarnik frmPrikazSifrarnik
			{
				get { m_frmPrikazSifrarnik = Create__Instance__(m_frmPrikazSifrarnik); return m_frmPrikazSifrarnik; }
				set { Dispose__Instance__(ref m_frmPrikazSifrarnik, value); }
			}

			private frmPromeniLozinka m_frmPromeniLozinka;
			public frmPromeniLozinka frmPromeniLozinka
			{
				get { m_frmPromeniLozinka = Create__Instance__(m_frmPromeniLozinka); return m_frmPromeniLozinka; }
				set { Dispose__Instance__(ref m_frmPromeniLozinka, value); }
			}

			private frmPromeniNaracki m_frmPromeniNaracki;
			public frmPromeniNaracki frmPromeniNaracki
			{
				get { m_frmPromeniNaracki = Create__Instance__(m_frmPromeniNaracki); return m_frmPromeniNaracki; }
				set { Dispose__Instance__(ref m_frmPromeniNaracki, value); }
			}

			private frmTarifi m_frmTarifi;
			public frmTarifi frmTarifi
			{
				get { m_frmTarifi = Create__Instance__(m_frmTarifi); return m_frmTarifi; }
				set { Dispose__Instance__(ref m_frmTarifi, value); }
			}

			private frmVidoviDelPartneri m_frmVidoviDelPartneri;
			public frmVidoviDelPartneri frmVidoviDelPartneri
			{
				get { m_frmVidoviDelPartneri = Create__Instance__(m_frmVidoviDelPartneri); return m_frmVidoviDelPartneri; }
				set { Dispose__Instance__(ref m_frmVidoviDelPartneri, value); }
			}

			private frmVlez m_frmVlez;
			public frmVlez frmVlez
			{
				get { m_frmVlez = Create__Instance__(m_frmVlez); return m_frmVlez; }
				set { Dispose__Instance__(ref m_frmVlez, value); }
			}

			private static T Create__Instance__<T>(T instance) where T : Form, new()
			{
				if (instance == null || instance.IsDisposed)
					return new T();
				return instance;
			}

			private static void Dispose__Instance__<T>(ref T instance, T value) where T : Form
			{
				if (value == instance)
					return;
				if (value != null)
					throw new ArgumentException("Property can only be set to Nothing");
				instance.Dispose();
				instance = null;
			}
		}
	}
}
