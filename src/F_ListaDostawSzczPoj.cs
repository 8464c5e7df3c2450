/*
 * Lets the user step through the delivery items of one order and edit each item's quantity. On
 * load, the table is filled for the order id given to the constructor, and the item with the given
 * id becomes current. Every Prev, Next and Back click saves the table before moving or closing.
 * PositionChanged refreshes the "n z m" counter and the arrow buttons, so they follow each move.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;

namespace ValmeTra
{
    public partial class F_ListaDostawSzczPoj : Form
    {
        public F_ListaDostawSzczPoj(F_Main frmMain, int IDZamDost, int IDPoz)
        {
            InitializeComponent();
            fMain = frmMain;
            idZamDost = IDZamDost;
            idPoz = IDPoz;
        }

        /// <summary>
        /// Returns -1 when there is no current row; otherwise the ID column of the current row.
        /// </summary>
        public int GetCurrID
        {
            get
            {
                if (zam_tblDostawySzczPrzegBindingSource.Current == null) return -1;
                return Convert.ToInt32(((DataRowView)zam_tblDostawySzczPrzegBindingSource.Current)["ID"]);
            }
        }

        private void LoadData()
        {
            try
            {
                // The connection string comes from the main form on each load, so it must be set
                // before Fill.
                zam_tblDostawySzczPrzegTableAdapter.Connection.ConnectionString = fMain.GetConnStr();
                zam_tblDostawySzczPrzegTableAdapter.Fill(zamowieniaDataSet.zam_tblDostawySzczPrzeg, idZamDost);
                // If the requested item is not found (Find returns -1), the position is left where
                // Fill put it.
                int Idx = zam_tblDostawySzczPrzegBindingSource.Find("ID", idPoz);
                if (Idx >= 0)
                    zam_tblDostawySzczPrzegBindingSource.Position = Idx;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Runs even after a failed load, so the counter and arrows still match whatever rows
            // are present.
            UpdateRecords();
        }

        private void SaveData()
        {
            // EndEdit commits a pending text-box edit to the row; without it, Update would not
            // write the quantity that was just typed.
            zam_tblDostawySzczPrzegBindingSource.EndEdit();
            zam_tblDostawySzczPrzegTableAdapter.Update(zamowieniaDataSet.zam_tblDostawySzczPrzeg);
        }

        private void UpdateRecords()
        {
            // Position 2 of 5 rows shows "3 z 5"; an empty table shows "0 z 0", and both arrows
            // end up disabled.
            lblPozycja.Text = (zam_tblDostawySzczPrzegBindingSource.Count > 0 ? (zam_tblDostawySzczPrzegBindingSource.Position + 1).ToString() : "0") + " z " + zam_tblDostawySzczPrzegBindingSource.Count.ToString();
            btnPrev.Enabled = (zam_tblDostawySzczPrzegBindingSource.Position > 0);
            btnNext.Enabled = (zam_tblDostawySzczPrzegBindingSource.Position < zam_tblDostawySzczPrzegBindingSource.Count - 1);
        }

        private void F_ListaDostawSzcz_Load(object sender, EventArgs e)
        {
            LoadData();

            if (zam_tblDostawySzczPrzegBindingSource.Count < 1)
            {
                MessageBox.Show("Nie ma pozycji towarowych dla tego zamówienia");
                // Closes straight away when the order has no items.
                Close();
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Saves before moving, so an edit made on this item is written before the next item is
            // shown.
            SaveData();
            zam_tblDostawySzczPrzegBindingSource.MovePrevious();
            tbIlosc.Focus();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SaveData();
            zam_tblDostawySzczPrzegBindingSource.MoveNext();
            tbIlosc.Focus();
        }

        private void btnRemoveOne_Click(object sender, EventArgs e)
        {
            var rw = (DataRowView)zam_tblDostawySzczPrzegBindingSource.Current;
            // Decrements only when the quantity is above 1: 3 becomes 2, but 1 stays 1.
            if (rw != null && 1 < Convert.ToDecimal(rw["Ilosc"]))
            {
                rw["Ilosc"] = Convert.ToDecimal(rw["Ilosc"]) - 1;
                // Changing the row directly does not refresh the bound text box, so the bindings
                // are reset to redraw the new quantity (under Mono resetting only the current item
                // leaves the old text, which is then written back).
                zam_tblDostawySzczPrzegBindingSource.ResetBindings(false);
                tbIlosc.Focus();
            }
        }

        private void btnAddOne_Click(object sender, EventArgs e)
        {
            var rw = (DataRowView)zam_tblDostawySzczPrzegBindingSource.Current;
            if (rw != null)
            {
                rw["Ilosc"] = Convert.ToDecimal(rw["Ilosc"]) + 1;
                zam_tblDostawySzczPrzegBindingSource.ResetBindings(false);
                tbIlosc.Focus();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            SaveData();
            // The button's designer DialogResult is Cancel; it is overridden here so that a saved
            // exit reports OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void tbIlosc_GotFocus(object sender, EventArgs e)
        {
            // Shows the on-screen keyboard only while the quantity box has focus.
            inputPanel.Enabled = true;
        }

        private void tbIlosc_LostFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = false;
        }

        private void tbIlosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only digits, control keys such as backspace, and the dot.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            // Once the text holds a dot followed by three digits (e.g. "12.345"), every key except
            // backspace (code 8) is blocked.
            if (Regex.IsMatch(tbIlosc.Text, @"\.\d\d\d"))
            {
                if (e.KeyChar == 8) return;
                e.Handled = true;
                return;
            }
        }

        private void zam_tblDostawySzczPrzegBindingSource_PositionChanged(object sender, EventArgs e)
        {
            UpdateRecords();
        }
    }
}
