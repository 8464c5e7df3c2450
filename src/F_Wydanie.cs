/*
 * Lists the product lines of one order, with ordered, issued and weight columns, and opens a modal
 * dialog to record an issue for the chosen product or a free-form one. Each dialog is disposed
 * once it closes, and LoadData then refills the grid for the same order ID. Choose is enabled only
 * while the list has rows, since ChooseIt reads the current row without checking it.
 */
using System;
using System.Windows.Forms;
using System.Data;


namespace ValmeTra {
    public partial class F_Wydanie : Form {
        private int _ID_Zamowienia;
        private F_Main _fMain;

        private void LoadData() {
            zam_tblZamowienia_WydaniaTableAdapter.Connection.ConnectionString = _fMain.GetConnStr();
            zam_tblZamowienia_WydaniaTableAdapter.Fill(zamowieniaDataSet.zam_tblZamowienia_Wydania, _ID_Zamowienia);
            btnChoose.Enabled = zamtblZamowieniaWydaniaBindingSource.Count > 0;
            dgMain.Focus();
            try {
                // The empty catch lets a refill that returns no rows pass without selecting
                // anything.
                dgMain.Select(0);
            } catch { }
        }

        private void ChooseIt() {
            DataRowView dr = (DataRowView)zamtblZamowieniaWydaniaBindingSource.Current;
            // The product ID, name and symbol of the selected line are passed to the dialog
            // together with the order ID.
            F_DodajWydanie frmPoz = new F_DodajWydanie(_fMain, _ID_Zamowienia, Convert.ToInt32(dr["ID_Produktu"]), Convert.ToString(dr["Nazwa"]), Convert.ToString(dr["Symbol"]));
            frmPoz.ShowDialog();
            frmPoz.Dispose();
        }

        public F_Wydanie(F_Main frmMain, int ID_Zamowienia) {
            InitializeComponent();
            _fMain = frmMain;
            _ID_Zamowienia = ID_Zamowienia;
        }

        private void btnChoose_Click(object sender, EventArgs e) {
            ChooseIt();
            LoadData();
        }

        private void btnBack_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void F_Wydanie_Load(object sender, EventArgs e) {
            LoadData();
        }

        private void dgMain_MouseUp(object sender, MouseEventArgs e) {
            System.Windows.Forms.DataGrid.HitTestInfo hitTest = dgMain.HitTest(e.X, e.Y);
            // A miss returns -1; every real row, the first one included, changes the selection.
            if (hitTest.Row >= 0) {
                dgMain.Select(hitTest.Row);
            }
        }

        /// <summary>
        /// A free-form issue needs no selected line, so it stays available even when Choose is
        /// disabled.
        /// </summary>
        private void btnDowolne_Click(object sender, EventArgs e) {
            F_DodajWydanieDowolne f = new F_DodajWydanieDowolne(_fMain, _ID_Zamowienia);
            f.ShowDialog();
            f.Dispose();
            LoadData();
        }

    }
}
