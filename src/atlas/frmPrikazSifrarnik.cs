/*
 * A lookup dialog over a shared combo box. Each edit of txtPrebaraj re-runs
 * modSifrarniciMater.PrebarajSifrarnik, and Enter in that box moves focus to gridBaza. Picking a
 * row writes modProgram.VratiGo's result into modProgram.ComboBoxPrenos.SelectedValue, then closes
 * the form. Escape or Otkazi close it without writing anything. modProgram.ComboBoxPrenos has to
 * be assigned before any selection path runs.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace Atlas
{
    using global::System.Windows.Forms;
    using global::Microsoft.VisualBasic;

    public partial class frmPrikazSifrarnik : global::System.Windows.Forms.Form
    {
        public frmPrikazSifrarnik()
        {
            // These handlers are registered before InitializeComponent. The designer's control
            // properties attach the grid, text box and button handlers in their setters.
            Load += frmPrikazSifrarnik_Load;
            // Because KeyPreview is set, this form-level handler sees keys before the focused
            // control does.
            KeyDown += frmPrikazSifrarnik_KeyDown;
            InitializeComponent();
        }
        private void frmPrikazSifrarnik_Load(object sender, global::System.EventArgs e)
        {
            modProgram.BarajPo = 0;
            txtPrebaraj.Focus();
        }

        private void btnOdberi_Click(object sender, global::System.EventArgs e)
        {
            modProgram.ComboBoxPrenos.SelectedValue = modProgram.VratiGo(modProgram.Vrateno);
            Close();
        }

        private void btnOtkazi_Click(object sender, global::System.EventArgs e)
        {
            Close();
        }

        private void frmPrikazSifrarnik_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            int Sifra = 0;
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                return;
            }
            // Enter pressed while the search box has focus is left to TextBox1_KeyDown.
            if (e.KeyCode == Keys.Return == true & !txtPrebaraj.Focused)
            {
                modProgram.ComboBoxPrenos.SelectedValue = modProgram.VratiGo(Sifra); 
                Close();
            }

        }

        private void TextBox1_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gridBaza.Focus();
            }
        }

        private void txtPrebaraj_TextChanged(object sender, global::System.EventArgs e)
        {
            modSifrarniciMater.PrebarajSifrarnik();
        }

        private void gridBaza_CellContentDoubleClick(object sender, global::System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            modProgram.ComboBoxPrenos.SelectedValue = modProgram.VratiGo(modProgram.Vrateno);
            Close();
        }
    }
}
