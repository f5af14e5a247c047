/*
 * Loads the code lists shown in the frmPrikazSifrarnik form (warehouses, article groups and
 * subgroups, VAT tariffs, places, municipalities, banks, business partners, partner types and
 * articles) from the main database. Each list has three routines. A loader fills a module-level
 * DataSet with the active rows. A fill routine binds active rows to the form's gridBaza grid. A
 * search routine binds only the rows whose chosen columns start with the text in txtPrebaraj.
 * PrebarajSifrarnik sends a search to one of the search routines by modProgram.Prebaraj, and each
 * search routine takes its columns from modProgram.BarajPo and writes them into the shared
 * modProgram.KojClen and KojClen2.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace Atlas
{
    /// <summary>
    /// All members are static, so each loader's DataSet, adapter, connection and query string exist
    /// once and are shared by every caller. The fill and search routines keep their data objects
    /// local and share only the form controls and the modProgram fields they touch.
    /// </summary>
    static class modSifrarniciMater 
    {

        #region PrebarajSifrarnik

        /// <summary>
        /// Dispatches the lookup search to the grid that matches the code list currently open in
        /// frmPrikazSifrarnik. modProgram.Prebaraj picks it: 1 item groups, 2 partner types, 3 items,
        /// 4 partners, 5 banks, 6 municipalities, 7 places, 8 VAT rates, 9 item subgroups, 10
        /// warehouses. Anything outside 1 to 10 leaves the grid as it is.
        /// </summary>
        public static void PrebarajSifrarnik()
        {
            // The tests run in order and at most one branch runs. Each target reads the search
            // text and BarajPo itself, so nothing is passed on from here.
            if (modProgram.Prebaraj == 1)
            {
                Atlas.modSifrarniciMater.BarajGridGrupiArtikli();
            }
            else if (modProgram.Prebaraj == 2)
            {
                Atlas.modSifrarniciMater.BarajGridVidDelovniPartneri();
            }
            else if (modProgram.Prebaraj == 3)
            {
                Atlas.modSifrarniciMater.BarajGridArtikli();
            }
            else if (modProgram.Prebaraj == 4)
            {
                Atlas.modSifrarniciMater.BarajGridDelovniPartneri();
            }
            else if (modProgram.Prebaraj == 5)
            {
                Atlas.modSifrarniciMater.BarajGridBanki();
            }
            else if (modProgram.Prebaraj == 6)
            {
                Atlas.modSifrarniciMater.BarajGridOpstini();
            }
            else if (modProgram.Prebaraj == 7)
            {
                Atlas.modSifrarniciMater.BarajGridMesta();
            }
            else if (modProgram.Prebaraj == 8)
            {
                Atlas.modSifrarniciMater.BarajGridDDVTarifi();
            }
            else if (modProgram.Prebaraj == 9)
            {
                Atlas.modSifrarniciMater.BarajGridPodGrupiArtikli();
            }
            else if (modProgram.Prebaraj == 10)
            {
                Atlas.modSifrarniciMater.BarajGridMagacini();
            }
        }

        #endregion

        #region Sifrarnik za Magacini

        /// <summary>
        /// SifrarnikMagacini fills this with one table, dMagacini, holding the key and name of
        /// every active row. It is null until that loader has run, and each call replaces it with a
        /// new DataSet instead of refilling the old one. Code that bound to an earlier instance
        /// keeps the earlier rows.
        /// </summary>
        public static System.Data.DataSet dsMagacini;
        /// <summary>
        /// SifrarnikMagacini builds a new adapter here on every load, over conMagacini and
        /// sqlMagacini.
        /// </summary>
        public static System.Data.SqlClient.SqlDataAdapter daMagacini;
        /// <summary>
        /// Created once with the class and reused. SifrarnikMagacini assigns its connection string
        /// before every fill.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection conMagacini = new System.Data.SqlClient.SqlConnection();
        /// <summary>
        /// Holds the query text from the last SifrarnikMagacini call, so it can be read after the
        /// load.
        /// </summary>
        public static string sqlMagacini;

        /// <summary>
        /// Loads every active warehouse row into dsMagacini, including keys of 0 or below, which
        /// PopolniGridMagacini hides. Nothing is bound to a control here.
        /// </summary>
        public static void SifrarnikMagacini()
        {

            // The string is assigned on every call, so a changed modKonekcija.KonekcijaGlavna
            // takes effect at the next load. This assignment works because Fill leaves the
            // connection closed between calls.
            conMagacini.ConnectionString = modKonekcija.KonekcijaGlavna;

            // SQL Server converts the string 'false' to bit 0, so only rows not flagged passive
            // are returned. A row whose flag is NULL fails the comparison and is left out too.
            sqlMagacini = "SELECT magKluc, magIme "
                 + "FROM dMagacini "
                 + "WHERE magPasiven = 'false'";


            daMagacini = new SqlDataAdapter(sqlMagacini, conMagacini);
            dsMagacini = new DataSet();
            // Fill opens the closed connection, reads the rows and closes the connection again, so
            // no explicit Open or Close is needed. A connection or SQL error reaches the caller as
            // an exception, and dsMagacini is then left as an empty DataSet.
            daMagacini.Fill(dsMagacini, "dMagacini");
        }

        #endregion

        #region PopolniPregledGridMagacini

        /// <summary>
        /// Shows every active warehouse with a positive key in the shared grid, replacing the list
        /// shown before. The connection, adapter and DataSet are new locals on each call, so this
        /// routine never touches the module-level loader fields.
        /// </summary>
        public static void PopolniGridMagacini()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;


            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            // The magKluc > 0 filter hides keys of 0 or below. The column order here, key then
            // name, is what the Columns[0] and Columns[1] settings further down depend on.
            string sql = "SELECT magKluc, magIme "
            + "FROM dMagacini WHERE magKluc > 0 " + " AND magPasiven = 'false'"; 

            System.Data.SqlClient.SqlDataAdapter dataadapter = new System.Data.SqlClient.SqlDataAdapter(sql, cnn);

            ds = new DataSet();
            dataadapter.Fill(ds, "dMagacini");

            // Fill created a single table, so ds.Tables[0] is that table. The grid binds to it
            // through a BindingSource.
            bindingSource1.DataSource = ds.Tables[0];

            // Clearing the binding first drops the columns of whatever list the grid showed
            // before. The columns are then rebuilt from the new table alone instead of being mixed
            // with the old ones.
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            // Columns are addressed by position, so adding or reordering fields in the SELECT
            // changes which column gets which width and header. The two widths add up to 480.
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Магацин";
        }

        #endregion

        #region Pebaruvanje

        /// <summary>
        /// Runs the search typed in txtPrebaraj against active warehouses with a positive key and
        /// shows the matches in the shared grid. PrebarajSifrarnik calls it when Prebaraj is 10.
        /// Setting KojClen and KojClen2 here is a side effect that stays in modProgram after the
        /// call.
        /// </summary>
        public static void BarajGridMagacini()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            // BarajPo 0 searches by name (KojClen) and by code (KojClen2). BarajPo 1 searches by
            // name only and sets both to the name column. Any other
            // BarajPo leaves both as they were.
            if (modProgram.BarajPo == 0)
            {
                modProgram.KojClen = "magIme";
                modProgram.KojClen2 = "magKluc";
            }
            else
                if (modProgram.BarajPo == 1)
                {
                    modProgram.KojClen = "magIme";
                    modProgram.KojClen2 = "magIme";
                }

            // The column names are joined into the SQL text because a parameter can carry only a
            // value, not a column name. With BarajPo 0 the test reads (magIme LIKE @Prebaraj OR
            // magKluc LIKE @Prebaraj). With BarajPo 1 both sides test magIme, which is the same as
            // testing it once.
            string sql = "SELECT magKluc, magIme "
                + "FROM dMagacini WHERE magKluc > 0 "
                + "AND magPasiven = 'false' "
                + "AND (" + modProgram.KojClen
                + " LIKE @Prebaraj"
                + " OR " + modProgram.KojClen2 + " LIKE @Prebaraj)"; 

            System.Data.SqlClient.SqlDataAdapter dataadapter = new SqlDataAdapter(sql, cnn);
            // Appending % makes this a prefix match. Typing Ma gives Ma%, which matches any value
            // beginning with Ma. Typing 12 in a search that includes the key also matches 120 and
            // 1234. An empty box gives %, which matches every row whose tested column is not NULL.
            // A % or _ typed by the user acts as a wildcard, not as a literal.
            dataadapter.SelectCommand.Parameters.AddWithValue("@Prebaraj", Atlas.My.MyProject.Forms.frmPrikazSifrarnik.txtPrebaraj.Text + "%");

            ds = new DataSet();
            // The table name given here only labels the DataTable. The binding below uses
            // Tables[0], so the name has no effect on what is shown.
            dataadapter.Fill(ds, "dDelovniPartneri");

            bindingSource1.DataSource = ds.Tables[0];

            // This is the same reset as in the fill routine, so a grid showing a list with another
            // column count is rebuilt cleanly.
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            // This layout matches PopolniGridMagacini, so the grid looks the same whether it was
            // filled or searched.
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Магацин";
        }

        #endregion

        #region Sifrarnik za Podgorupi na Artikli

        /// <summary>
        /// SifrarnikPodGrupiArtikli fills this with the key and description of active article-group
        /// rows marked as subgroups. The DataSet is replaced on every load.
        /// </summary>
        public static System.Data.DataSet dsPodArtikli;
        /// <summary>
        /// SifrarnikPodGrupiArtikli builds a new adapter here on each call, over conPodArtikli.
        /// </summary>
        public static System.Data.SqlClient.SqlDataAdapter daPodArtikli;
        /// <summary>
        /// Created once and reused. Its connection string is assigned on every load.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection conPodArtikli = new System.Data.SqlClient.SqlConnection();
        public static string sqlPodArtikli;

        /// <summary>
        /// Reads the same dGrupiArtikli table as SifrarnikGrupiArtikli but keeps only rows whose
        /// grpPodgrupa flag is true. The string 'true' converts to bit 1 the same way 'false'
        /// converts to 0.
        /// </summary>
        public static void SifrarnikPodGrupiArtikli()
        {

            conPodArtikli.ConnectionString = modKonekcija.KonekcijaGlavna;

            sqlPodArtikli = "SELECT grpKluc, grpOpis "
                 + "FROM dGrupiArtikli "
                 + "WHERE grpPasiven = 'false' AND grpPodgrupa = 'true'";

            daPodArtikli = new SqlDataAdapter(sqlPodArtikli, conPodArtikli);
            dsPodArtikli = new DataSet();
            daPodArtikli.Fill(dsPodArtikli, "dGrupiArtikli");
        }

        #endregion

        #region PopolniPregledGridPodArtikli

        /// <summary>
        /// Shows the active subgroups in the shared grid. It is the only fill routine here whose
        /// key filter admits a key of 0.
        /// </summary>
        public static void PopolniGridPodGrupiArtikli()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;


            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            // grpKluc >= 0 keeps a subgroup with key 0, while PopolniGridGrupiArtikli uses > 0 on
            // the same table and would drop it. A row must also be a subgroup and not passive.
            string sql = "SELECT grpKluc, grpOpis "
            + "FROM dGrupiArtikli WHERE grpKluc >= 0 "  + " AND grpPasiven = 'false' AND grpPodgrupa = 'true'"; 

            System.Data.SqlClient.SqlDataAdapter dataadapter = new System.Data.SqlClient.SqlDataAdapter(sql, cnn);

            ds = new DataSet();
            dataadapter.Fill(ds, "dGrupiArtikli");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Група артикли";


        }

        #endregion

        #region Pebaruvanje

        /// <summary>
        /// Searches subgroups and is reached when Prebaraj is 9. It uses the same key, subgroup and
        /// passive filters as PopolniGridPodGrupiArtikli, plus the prefix test on grpOpis, or on
        /// grpOpis or grpKluc when BarajPo is 0.
        /// </summary>
        public static void BarajGridPodGrupiArtikli()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            // Both group searches write the same column names into modProgram, because they query
            // the same table and differ only in the subgroup filter.
            if (modProgram.BarajPo == 0)
            {
                modProgram.KojClen = "grpOpis";
                modProgram.KojClen2 = "grpKluc";
            }
            else
                if (modProgram.BarajPo == 1)
                {
                    modProgram.KojClen = "grpOpis";
                    modProgram.KojClen2 = "grpOpis";
                }

            string sql = "SELECT grpKluc, grpOpis "
                + "FROM dGrupiArtikli WHERE grpKluc >= 0 AND grpPodgrupa = 'true' "
                + "AND grpPasiven = 'false' "
                + "AND (" + modProgram.KojClen
                + " LIKE @Prebaraj"
                + " OR " + modProgram.KojClen2 + " LIKE @Prebaraj)"; 

            System.Data.SqlClient.SqlDataAdapter dataadapter = new SqlDataAdapter(sql, cnn);
            dataadapter.SelectCommand.Parameters.AddWithValue("@Prebaraj", Atlas.My.MyProject.Forms.frmPrikazSifrarnik.txtPrebaraj.Text + "%");

            ds = new DataSet();
            // When nothing matches, the table is empty but still has its two columns. The column
            // settings below can still index them, and the grid shows no rows.
            dataadapter.Fill(ds, "dGrupiArtikli");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Група артикли";

        }

        #endregion

        #region Sifrarnik za Danocni Tarifi

        /// <summary>
        /// SifrarnikDDVTarifi fills this with the key and tariff of each active VAT tariff row. The
        /// DataSet is replaced on each load.
        /// </summary>
        public static System.Data.DataSet dsTarifi;
        /// <summary>
        /// SifrarnikDDVTarifi builds a new adapter here on each call.
        /// </summary>
        public static System.Data.SqlClient.SqlDataAdapter daTarifi;
        /// <summary>
        /// Created once and reused. Its connection string is assigned before every fill.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection conTarifi = new System.Data.SqlClient.SqlConnection();
        public static string sqlTarifi;

        /// <summary>
        /// Loads every active tariff row into dsTarifi without a key filter and without the
        /// description column. PopolniGridDDVTarifi reads the description as well.
        /// </summary>
        public static void SifrarnikDDVTarifi()
        {

            conTarifi.ConnectionString = modKonekcija.KonekcijaGlavna;

            sqlTarifi = "SELECT ddvKluc, ddvTarifa "
                 + "FROM dDDVTarifi "
                 + "WHERE ddvPasiven = 'false'";


            daTarifi = new SqlDataAdapter(sqlTarifi, conTarifi);
            dsTarifi = new DataSet();
            daTarifi.Fill(dsTarifi, "dDDVTarifi");
        }

        #endregion

        #region PopolniPregledGridTarifi

        public static void PopolniGridDDVTarifi()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;


            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            // This routine selects three columns, while the loader and BarajGridDDVTarifi select
            // two, so only this view gets a description column. The widths 100, 100 and 280 still
            // add up to 480, the same total as the two-column lists.
            string sql = "SELECT ddvKluc, ddvtarifa, ddvOpis "
            + "FROM dDDVTarifi WHERE ddvKluc > 0 " + " AND ddvPasiven = 'false'";

            System.Data.SqlClient.SqlDataAdapter dataadapter = new System.Data.SqlClient.SqlDataAdapter(sql, cnn);

            ds = new DataSet();
            dataadapter.Fill(ds, "dDDVTarifi");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";

            // Column 1 is the tariff. Its width is kept at 100 so the description in column 2 gets
            // the remaining 280.
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Тарифа";

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[2].Width = 280;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[2].HeaderText = "Опис";
        }

        #endregion

        #region Pebaruvanje

        /// <summary>
        /// Searches the VAT tariffs and is reached when Prebaraj is 8. Its SELECT returns only the
        /// key and the tariff, so the grid shows two columns after a search.
        /// </summary>
        public static void BarajGridDDVTarifi()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            // BarajPo 0 matches the prefix against either the tariff or the key. BarajPo 1 matches
            // it against the tariff only. The description is never searched.
            if (modProgram.BarajPo == 0)
            {
                modProgram.KojClen = "ddvTarifa";
                modProgram.KojClen2 = "ddvKluc";
            }
            else
                if (modProgram.BarajPo == 1)
                {
                    modProgram.KojClen = "ddvTarifa";
                    modProgram.KojClen2 = "ddvTarifa";
                }

            string sql = "SELECT ddvKluc, ddvTarifa "
                + "FROM dDDVTarifi WHERE ddvKluc > 0 "
                + "AND ddvPasiven = 'false' "
                + "AND (" + modProgram.KojClen
                + " LIKE @Prebaraj"
                + " OR " + modProgram.KojClen2 + " LIKE @Prebaraj)";

            System.Data.SqlClient.SqlDataAdapter dataadapter = new SqlDataAdapter(sql, cnn);
            dataadapter.SelectCommand.Parameters.AddWithValue("@Prebaraj", Atlas.My.MyProject.Forms.frmPrikazSifrarnik.txtPrebaraj.Text + "%");

            ds = new DataSet();
            dataadapter.Fill(ds, "dDDVTarifi");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Sifra";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Тарифа";

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 280;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Опис";

        }

        #endregion

        #region Sifrarnik za Mesta

        /// <summary>
        /// SifrarnikMesta fills this with the key and mesDrzava of each active place row. The
        /// DataSet is replaced on each load.
        /// </summary>
        public static System.Data.DataSet dsMesta;
        /// <summary>
        /// SifrarnikMesta builds a new adapter here on each call.
        /// </summary>
        public static System.Data.SqlClient.SqlDataAdapter daMesta;
        /// <summary>
        /// Created once and reused. Its connection string is assigned before every fill.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection conMesta = new System.Data.SqlClient.SqlConnection();
        public static string sqlMesta;

        /// <summary>
        /// Loads every active place row into dsMesta. Unlike PopolniGridMesta, it has no test on
        /// the key, so rows with a blank key are included.
        /// </summary>
        public static void SifrarnikMesta()
        {

            conMesta.ConnectionString = modKonekcija.KonekcijaGlavna;

            sqlMesta = "SELECT mesKluc, mesDrzava "
                 + "FROM dMesta "
                 + "WHERE mesPasiven = 'false'";

            daMesta = new SqlDataAdapter(sqlMesta, conMesta);
            dsMesta = new DataSet();
            daMesta.Fill(dsMesta, "dMesta");
        }

        #endregion

        #region PopolniPregledGridMesta

        /// <summary>
        /// Shows active places in the shared grid. The key column itself is headed as the place and
        /// mesDrzava as the second column.
        /// </summary>
        public static void PopolniGridMesta()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;


            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            // Here the key is compared with a space instead of a number, so it is text. SQL Server
            // ignores trailing spaces when it compares strings, so this drops both empty and
            // all-space keys. A NULL key fails the <> test as well.
            string sql = "SELECT mesKluc, mesDrzava "
            + "FROM dMesta WHERE mesKluc <> ' '" + " AND mesPasiven = 'false'"; 

            System.Data.SqlClient.SqlDataAdapter dataadapter = new System.Data.SqlClient.SqlDataAdapter(sql, cnn);

            ds = new DataSet();
            dataadapter.Fill(ds, "dMesta");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Место";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Држава";
        }

        #endregion

        #region Pebaruvanje

        /// <summary>
        /// Searches places and is reached when Prebaraj is 7. It uses the same blank-key and
        /// passive filters as PopolniGridMesta.
        /// </summary>
        public static void BarajGridMesta()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            // In this table BarajPo 1 tests the key column mesKluc, the column shown as the place.
            // In the other lists BarajPo 1 tests the second column. BarajPo 0 tests mesDrzava or
            // mesKluc.
            if (modProgram.BarajPo == 0)
            {
                modProgram.KojClen = "mesDrzava";
                modProgram.KojClen2 = "mesKluc";
            }
            else
                if (modProgram.BarajPo == 1)
                {
                    modProgram.KojClen = "mesKluc";
                    modProgram.KojClen2 = "mesKluc";
                }

            string sql = "SELECT mesKluc, mesDrzava "
                + "FROM dMesta WHERE mesKluc <> ' ' "
                + "AND mesPasiven = 'false' "
                + "AND (" + modProgram.KojClen
                + " LIKE @Prebaraj"
                + " OR " + modProgram.KojClen2 + " LIKE @Prebaraj)";

            System.Data.SqlClient.SqlDataAdapter dataadapter = new SqlDataAdapter(sql, cnn);
            dataadapter.SelectCommand.Parameters.AddWithValue("@Prebaraj", Atlas.My.MyProject.Forms.frmPrikazSifrarnik.txtPrebaraj.Text + "%");

            ds = new DataSet();
            dataadapter.Fill(ds, "dMesta");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Место";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Држава";

        }

        #endregion

        #region Sifrarnik za Opstini

        /// <summary>
        /// SifrarnikOpstini fills this with the key and name of each active municipality row. The
        /// DataSet is replaced on each load.
        /// </summary>
        public static System.Data.DataSet dsOpstini;
        /// <summary>
        /// SifrarnikOpstini builds a new adapter here on each call.
        /// </summary>
        public static System.Data.SqlClient.SqlDataAdapter daOpstini;
        /// <summary>
        /// Created once and reused. Its connection string is assigned before every fill.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection conOpstini = new System.Data.SqlClient.SqlConnection();
        public static string sqlOpstini;

        /// <summary>
        /// Loads every active municipality row into dsOpstini, including keys of 0 or below.
        /// </summary>
        public static void SifrarnikOpstini()
        {

            conOpstini.ConnectionString = modKonekcija.KonekcijaGlavna;

            sqlOpstini = "SELECT opsKluc, opsIme "
                 + "FROM dOpstini "
                 + "WHERE opsPasiven = 'false'";

            daOpstini = new SqlDataAdapter(sqlOpstini, conOpstini);
            dsOpstini = new DataSet();
            daOpstini.Fill(dsOpstini, "dOpstini");
        }

        #endregion

        #region PopolniPregledGridOpstini

        /// <summary>
        /// Shows active municipalities with a positive key in the shared grid, in the same
        /// key-then-name layout as the other two-column lists.
        /// </summary>
        public static void PopolniGridOpstini()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;


            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            string sql = "SELECT opsKluc, opsIme "
            + "FROM dOpstini WHERE opsKluc > 0 " + " AND opsPasiven = 'false'"; 

            System.Data.SqlClient.SqlDataAdapter dataadapter = new System.Data.SqlClient.SqlDataAdapter(sql, cnn);

            ds = new DataSet();
            dataadapter.Fill(ds, "dOpstini");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Sifra";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Opstina";
        }

        #endregion

        #region Pebaruvanje

        /// <summary>
        /// Searches municipalities and is reached when Prebaraj is 6. BarajPo 0 matches the prefix
        /// against the name or the key, and BarajPo 1 against the name only.
        /// </summary>
        public static void BarajGridOpstini()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            if (modProgram.BarajPo == 0)
            {
                modProgram.KojClen = "opsIme";
                modProgram.KojClen2 = "opsKluc";
            }
            else
                if (modProgram.BarajPo == 1)
                {
                    modProgram.KojClen = "opsIme";
                    modProgram.KojClen2 = "opsIme";
                }

            string sql = "SELECT opsKluc, opsIme "
                + "FROM dOpstini WHERE opsKluc > 0 "
                + "AND opsPasiven = 'false' "
                + "AND (" + modProgram.KojClen
                + " LIKE @Prebaraj"
                + " OR " + modProgram.KojClen2 + " LIKE @Prebaraj)";

            System.Data.SqlClient.SqlDataAdapter dataadapter = new SqlDataAdapter(sql, cnn);
            dataadapter.SelectCommand.Parameters.AddWithValue("@Prebaraj", Atlas.My.MyProject.Forms.frmPrikazSifrarnik.txtPrebaraj.Text + "%");

            ds = new DataSet();
            dataadapter.Fill(ds, "dOpstini");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Sifra";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Opstina";

        }

        #endregion

        #region Sifrarnik za Banki

        /// <summary>
        /// SifrarnikBanki fills this with the key and name of each active bank row. The DataSet is
        /// replaced on each load.
        /// </summary>
        public static System.Data.DataSet dsBanki;
        /// <summary>
        /// SifrarnikBanki builds a new adapter here on each call.
        /// </summary>
        public static System.Data.SqlClient.SqlDataAdapter daBanki;
        /// <summary>
        /// Created once and reused. Its connection string is assigned before every fill.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection conBanki = new System.Data.SqlClient.SqlConnection();
        public static string sqlBanki;

        /// <summary>
        /// Loads every active bank row into dsBanki, including keys of 0 or below.
        /// </summary>
        public static void SifrarnikBanki()
        {

            conBanki.ConnectionString = modKonekcija.KonekcijaGlavna;

            sqlBanki = "SELECT banKluc, banIme "
                 + "FROM dBanki "
                 + "WHERE banPasiven = 'false'";

            daBanki = new SqlDataAdapter(sqlBanki, conBanki);
            dsBanki = new DataSet();
            daBanki.Fill(dsBanki, "dBanki");
        }

        #endregion

        #region PopolniBrowseFormBanki

        /// <summary>
        /// Shows active banks with a positive key in the shared grid.
        /// </summary>
        public static void PopolniGridBanki()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;


            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            string sql = "SELECT banKluc, banime "
            + "FROM dBanki WHERE banKluc > 0 " + " AND banPasiven = 'false'"; 

            System.Data.SqlClient.SqlDataAdapter dataadapter = new System.Data.SqlClient.SqlDataAdapter(sql, cnn);

            ds = new DataSet();
            dataadapter.Fill(ds, "dBanki");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Sifra";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Banka";


        }

        #endregion

        #region Pebaruvanje Banki

        /// <summary>
        /// Searches banks and is reached when Prebaraj is 5. The key and passive filters match
        /// PopolniGridBanki, so a search never shows a bank the full list hides.
        /// </summary>
        public static void BarajGridBanki()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            if (modProgram.BarajPo == 0)
            {
                modProgram.KojClen = "banIme";
                modProgram.KojClen2 = "banKluc";
            }
            else
                if (modProgram.BarajPo == 1)
                {
                    modProgram.KojClen = "banIme";
                    modProgram.KojClen2 = "banIme";
                }

            string sql = "SELECT banKluc, banIme "
                + "FROM dbanki WHERE banKluc > 0 "
                + "AND banPasiven = 'false' "
                + "AND (" + modProgram.KojClen
                + " LIKE @Prebaraj"
                + " OR " + modProgram.KojClen2 + " LIKE @Prebaraj)";

            System.Data.SqlClient.SqlDataAdapter dataadapter = new SqlDataAdapter(sql, cnn);
            dataadapter.SelectCommand.Parameters.AddWithValue("@Prebaraj", Atlas.My.MyProject.Forms.frmPrikazSifrarnik.txtPrebaraj.Text + "%");

            ds = new DataSet();
            dataadapter.Fill(ds, "dBanki");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Sifra";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Banka";

        }

        #endregion

        #region Sifrarnik za Delovni Partneri

        /// <summary>
        /// SifrarnikDelovniPartneri fills this with the key and name of each active partner row.
        /// The DataSet is replaced on each load.
        /// </summary>
        public static System.Data.DataSet dsDelovniPartneri;
        /// <summary>
        /// SifrarnikDelovniPartneri builds a new adapter here on each call.
        /// </summary>
        public static System.Data.SqlClient.SqlDataAdapter daDelovniPartneri;
        /// <summary>
        /// Created once and reused. Its connection string is assigned before every fill.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection conDelovniPartneri = new System.Data.SqlClient.SqlConnection();
        public static string sqlDelovniPartneri;

        /// <summary>
        /// Loads every active partner row into dsDelovniPartneri, including keys of 0 or below.
        /// </summary>
        public static void SifrarnikDelovniPartneri()
        {

            conDelovniPartneri.ConnectionString = modKonekcija.KonekcijaGlavna;

            sqlDelovniPartneri = "SELECT dpKluc, dpIme "
                 + "FROM dDelovniPartneri "
                 + "WHERE dpPasiven = 'false'";

            daDelovniPartneri = new SqlDataAdapter(sqlDelovniPartneri, conDelovniPartneri);
            dsDelovniPartneri = new DataSet();
            daDelovniPartneri.Fill(dsDelovniPartneri, "dDelovniPartneri");
        }

        #endregion

        #region PopolniPregledGridDelovniPartneri

        /// <summary>
        /// Shows active partners with a positive key in the shared grid.
        /// </summary>
        public static void PopolniGridDelovniPartneri()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;


            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            string sql = "SELECT dpKluc, dpIme "
            + "FROM dDelovniPartneri WHERE dpKluc > 0 " + " AND dpPasiven = 'false'"; 

            System.Data.SqlClient.SqlDataAdapter dataadapter = new System.Data.SqlClient.SqlDataAdapter(sql, cnn);

            ds = new DataSet();
            dataadapter.Fill(ds, "dDelovniPartneri");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Деловни партнери";


        }

        #endregion

        #region Pebaruvanje

        /// <summary>
        /// Searches partners and is reached when Prebaraj is 4. BarajPo 0 matches the prefix
        /// against the name or the key, and BarajPo 1 against the name only.
        /// </summary>
        public static void BarajGridDelovniPartneri()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            if (modProgram.BarajPo == 0)
            {
                modProgram.KojClen = "dpime";
                modProgram.KojClen2 = "dpKluc";
            }
            else
                if (modProgram.BarajPo == 1)
                {
                    modProgram.KojClen = "dpime";
                    modProgram.KojClen2 = "dpime";
                }

            string sql = "SELECT dpKluc, dpIme "
                + "FROM dDelovniPartneri WHERE dpKluc > 0 "
                + "AND dpPasiven = 'false' "
                + "AND (" + modProgram.KojClen
                + " LIKE @Prebaraj"
                + " OR " + modProgram.KojClen2 + " LIKE @Prebaraj)";

            System.Data.SqlClient.SqlDataAdapter dataadapter = new SqlDataAdapter(sql, cnn);
            dataadapter.SelectCommand.Parameters.AddWithValue("@Prebaraj", Atlas.My.MyProject.Forms.frmPrikazSifrarnik.txtPrebaraj.Text + "%");

            ds = new DataSet();
            dataadapter.Fill(ds, "dDelovniPartneri");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Деловни партнери";

        }

        #endregion

        #region Sifrarnik za Artikli

        /// <summary>
        /// SifrarnikArtikli fills this with the key and name of each active article row. The
        /// DataSet is replaced on each load.
        /// </summary>
        public static System.Data.DataSet dsArtikli;
        /// <summary>
        /// SifrarnikArtikli builds a new adapter here on each call.
        /// </summary>
        public static System.Data.SqlClient.SqlDataAdapter daArtikli;
        /// <summary>
        /// Created once and reused. Its connection string is assigned before every fill.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection conArtikli = new System.Data.SqlClient.SqlConnection();
        public static string sqlArtikli;

        /// <summary>
        /// Loads every active article row into dsArtikli, including keys of 0 or below.
        /// </summary>
        public static void SifrarnikArtikli()
        {

            conArtikli.ConnectionString = modKonekcija.KonekcijaGlavna;

            sqlArtikli = "SELECT artKluc, artIme "
                 + "FROM dArtikli "
                 + "WHERE artPasiven = 'false'";

            daArtikli = new SqlDataAdapter(sqlArtikli, conArtikli);
            dsArtikli = new DataSet();
            daArtikli.Fill(dsArtikli, "dArtikli");
        }

        #endregion

        #region PopolniPregledGridArtikli

        /// <summary>
        /// Shows active articles with a positive key in the shared grid.
        /// </summary>
        public static void PopolniGridArtikli()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;


            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            string sql = "SELECT artKluc, artIme "
            + "FROM dArtikli WHERE artKluc > 0 " + " AND artPasiven = 'false'"; 

            System.Data.SqlClient.SqlDataAdapter dataadapter = new System.Data.SqlClient.SqlDataAdapter(sql, cnn);

            ds = new DataSet();
            dataadapter.Fill(ds, "dArtikli");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Aртикли";


        }

        #endregion

        #region Pebaruvanje

        /// <summary>
        /// Searches articles and is reached when Prebaraj is 3. For example, with BarajPo 0 and the
        /// box holding 5, it lists articles whose name starts with 5 or whose key starts with 5,
        /// such as 5, 50 or 512.
        /// </summary>
        public static void BarajGridArtikli()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            if (modProgram.BarajPo == 0)
            {
                modProgram.KojClen = "artIme";
                modProgram.KojClen2 = "artKluc";
            }
            else
                if (modProgram.BarajPo == 1)
                {
                    modProgram.KojClen = "artIme";
                    modProgram.KojClen2 = "artIme";
                }

            string sql = "SELECT artKluc, artIme "
                + "FROM dArtikli WHERE artKluc > 0 "
                + "AND artPasiven = 'false' "
                + "AND (" + modProgram.KojClen
                + " LIKE @Prebaraj"
                + " OR " + modProgram.KojClen2 + " LIKE @Prebaraj)";

            System.Data.SqlClient.SqlDataAdapter dataadapter = new SqlDataAdapter(sql, cnn);
            dataadapter.SelectCommand.Parameters.AddWithValue("@Prebaraj", Atlas.My.MyProject.Forms.frmPrikazSifrarnik.txtPrebaraj.Text + "%");

            ds = new DataSet();
            dataadapter.Fill(ds, "dArtikli");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Aртикли";

        }

        #endregion

        #region Sifrarnik za Vid Delovni Partneri

        /// <summary>
        /// SifrarnikVidDelovniPartneri fills this with the key and description of each active
        /// partner-type row. The DataSet is replaced on each load.
        /// </summary>
        public static System.Data.DataSet dsVidDelovniPartneri;
        /// <summary>
        /// SifrarnikVidDelovniPartneri builds a new adapter here on each call.
        /// </summary>
        public static System.Data.SqlClient.SqlDataAdapter daVidDelovniPartneri;
        /// <summary>
        /// Created once and reused. Its connection string is assigned before every fill.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection conVidDelovniPartneri = new System.Data.SqlClient.SqlConnection();
        public static string sqlVidDelovniPartneri;

        /// <summary>
        /// Loads every active partner-type row into dsVidDelovniPartneri, including keys of 0 or
        /// below.
        /// </summary>
        public static void SifrarnikVidDelovniPartneri()
        {

            conVidDelovniPartneri.ConnectionString = modKonekcija.KonekcijaGlavna;

            sqlVidDelovniPartneri = "SELECT vdpKluc, vdpOpis "
                 + "FROM dVidDelovniPartneri "
                 + "WHERE vdpPasiven = 'false'";

            daVidDelovniPartneri = new SqlDataAdapter(sqlVidDelovniPartneri, conVidDelovniPartneri);
            dsVidDelovniPartneri = new DataSet();
            daVidDelovniPartneri.Fill(dsVidDelovniPartneri, "dVidDelovniPartneri");
        }

        #endregion

        #region PopolniPregledGridVidDelovniPartneri

        /// <summary>
        /// Shows active partner types with a positive key in the shared grid.
        /// </summary>
        public static void PopolniGridVidDelovniPartneri()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;


            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            string sql = "SELECT vdpKluc, vdpOpis "
            + "FROM dVidDelovniPartneri WHERE vdpKluc > 0 " + " AND vdpPasiven = 'false'";

            System.Data.SqlClient.SqlDataAdapter dataadapter = new System.Data.SqlClient.SqlDataAdapter(sql, cnn);

            ds = new DataSet();
            dataadapter.Fill(ds, "dVidDelovniPartneri");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Вид деловни партнери";
        }

        #endregion

        #region Pebaruvanje

        /// <summary>
        /// Searches partner types and is reached when Prebaraj is 2. BarajPo 0 matches the prefix
        /// against the description or the key, and BarajPo 1 against the description only.
        /// </summary>
        public static void BarajGridVidDelovniPartneri()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            if (modProgram.BarajPo == 0)
            {
                modProgram.KojClen = "vdpOpis";
                modProgram.KojClen2 = "vdpKluc";
            }
            else
                if (modProgram.BarajPo == 1)
                {
                    modProgram.KojClen = "vdpOpis";
                    modProgram.KojClen2 = "vdpOpis";
                }

            string sql = "SELECT vdpKluc, vdpOpis "
                + "FROM dVidDelovniPartneri WHERE vdpKluc > 0 "
                + "AND vdpPasiven = 'false' "
                + "AND (" + modProgram.KojClen
                + " LIKE @Prebaraj"
                + " OR " + modProgram.KojClen2 + " LIKE @Prebaraj)";

            System.Data.SqlClient.SqlDataAdapter dataadapter = new SqlDataAdapter(sql, cnn);
            dataadapter.SelectCommand.Parameters.AddWithValue("@Prebaraj", Atlas.My.MyProject.Forms.frmPrikazSifrarnik.txtPrebaraj.Text + "%");

            ds = new DataSet();
            dataadapter.Fill(ds, "dVidDelovniPartneri");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "вид Деловни партнери";
        }
        #endregion

        #region Sifrarnik za Grupi Artikli

        /// <summary>
        /// SifrarnikGrupiArtikli fills this with the key and description of each active
        /// article-group row. Groups and subgroups are both included, because no subgroup filter is
        /// applied.
        /// </summary>
        public static System.Data.DataSet dsVidArtikli;
        /// <summary>
        /// SifrarnikGrupiArtikli builds a new adapter here on each call.
        /// </summary>
        public static System.Data.SqlClient.SqlDataAdapter daVidArtikli;
        /// <summary>
        /// Created once and reused. Its connection string is assigned before every fill.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection conVidArtikli = new System.Data.SqlClient.SqlConnection();
        public static string sqlVidArtikli;

        /// <summary>
        /// Loads every active row of dGrupiArtikli into dsVidArtikli, whatever its grpPodgrupa
        /// flag. SifrarnikPodGrupiArtikli reads the same table but keeps only subgroups.
        /// </summary>
        public static void SifrarnikGrupiArtikli()
        {

            conVidArtikli.ConnectionString = modKonekcija.KonekcijaGlavna;

            sqlVidArtikli = "SELECT grpKluc, grpOpis "
                 + "FROM dGrupiArtikli "
                 + "WHERE grpPasiven = 'false'";

            daVidArtikli = new SqlDataAdapter(sqlVidArtikli, conVidArtikli);
            dsVidArtikli = new DataSet();
            daVidArtikli.Fill(dsVidArtikli, "dGrupiArtikli");
        }

        #endregion

        #region PopolniPregledGridGrupiArtikli

        /// <summary>
        /// Shows active article groups with a positive key in the shared grid. grpPodgrupa is not
        /// tested, so subgroups with a positive key appear here too.
        /// </summary>
        public static void PopolniGridGrupiArtikli()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;


            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            // The > 0 key test drops key 0. PopolniGridPodGrupiArtikli uses >= 0 on the same table
            // and keeps it.
            string sql = "SELECT grpKluc, grpOpis "
            + "FROM dGrupiArtikli WHERE grpKluc > 0 " + " AND grpPasiven = 'false'"; 

            System.Data.SqlClient.SqlDataAdapter dataadapter = new System.Data.SqlClient.SqlDataAdapter(sql, cnn);

            ds = new DataSet();
            dataadapter.Fill(ds, "dGrupiArtikli");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Група артикли";


        }

        #endregion

        #region Pebaruvanje

        /// <summary>
        /// Searches article groups and is reached when Prebaraj is 1. It uses the same filters as
        /// PopolniGridGrupiArtikli, so subgroups can match as well.
        /// </summary>
        public static void BarajGridGrupiArtikli()
        {
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet ds;
            BindingSource bindingSource1 = new BindingSource();

            if (modProgram.BarajPo == 0)
            {
                modProgram.KojClen = "grpOpis";
                modProgram.KojClen2 = "grpKluc";
            }
            else
                if (modProgram.BarajPo == 1)
                {
                    modProgram.KojClen = "grpOpis";
                    modProgram.KojClen2 = "grpOpis";
                }

            string sql = "SELECT grpKluc, grpOpis "
                + "FROM dGrupiArtikli WHERE grpKluc > 0 "
                + "AND grpPasiven = 'false' "
                + "AND (" + modProgram.KojClen
                + " LIKE @Prebaraj"
                + " OR " + modProgram.KojClen2 + " LIKE @Prebaraj)";

            System.Data.SqlClient.SqlDataAdapter dataadapter = new SqlDataAdapter(sql, cnn);
            // The search text is read straight from the form when the query runs, so the grid
            // reflects the box's contents at the moment of the call.
            dataadapter.SelectCommand.Parameters.AddWithValue("@Prebaraj", Atlas.My.MyProject.Forms.frmPrikazSifrarnik.txtPrebaraj.Text + "%");

            ds = new DataSet();
            dataadapter.Fill(ds, "dGrupiArtikli");

            bindingSource1.DataSource = ds.Tables[0];

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = null;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.DataSource = bindingSource1;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.RowHeadersVisible = false;

            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].Width = 100;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[0].HeaderText = "Шифра";
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].Width = 380;
            Atlas.My.MyProject.Forms.frmPrikazSifrarnik.gridBaza.Columns[1].HeaderText = "Група артикли";

        }

        #endregion
    }
}
