/*
 * Shows the deliveries for the main form's current date in a grid and lets the user add, open or
 * delete one. The constructor points the query adapter at the main form's connection string and
 * appends the date to the label. Load then fills the grid through LoadData. Add first runs a
 * supplier picker and opens the chosen ID. Open and double-click open the selected row. Add and
 * delete reload the list afterwards, but opening does not.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;


namespace ValmeTra {
    /// <summary>
    /// list of deliveries
    /// </summary>
    public partial class F_ListaDostaw : Form {
        private F_Main fMain;
        private ValmeTra.ZamowieniaDataSetTableAdapters.QueriesTableAdapter myQueries = new ValmeTra.ZamowieniaDataSetTableAdapters.QueriesTableAdapter();

        /// <summary>
        /// init
        /// </summary>
        /// <param name="frmMain"></param>
        public F_ListaDostaw(F_Main frmMain) {
            InitializeComponent();
            fMain = frmMain;
            myQueries.ConnectionStringChange(fMain.GetConnStr());
            lblData.Text += fMain.GetCurrentDate().ToString("dd-MM-yyyy");
        }

        private void LoadData() {
            try {
                // The list adapter's connection string is set again before every fill. A fill
                // error is shown in a message box instead of leaving the form.
                zam_DostawyListaTableAdapter.Connection.ConnectionString = fMain.GetConnStr();
                zam_DostawyListaTableAdapter.Fill(zamowieniaDataSet.zam_DostawyLista, fMain.GetCurrentDate());
            } catch (Exception exc) {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// A value of -1 means "use the selected row": its ID column is read, and with no current
        /// row nothing opens. Any other value, such as the ID returned by the supplier picker, is
        /// used as it is.
        /// </summary>
        private void AddEdit(int ID) {
            if (ID == -1) {
                DataRowView drv = (DataRowView)zam_DostawyListaBindingSource.Current;
                if (drv == null) {
                    return;
                }
                ID = Convert.ToInt32(drv["ID"]);
            }
            using (F_ListaDostawSzczPoj frmDostawaSzcz = new F_ListaDostawSzczPoj(fMain, ID, -1)) {
                frmDostawaSzcz.ShowDialog();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            using (F_ListaDostawcow frmZamDostawa = new F_ListaDostawcow(fMain)) {
                if (frmZamDostawa.ShowDialog() == DialogResult.OK) {
                    AddEdit(frmZamDostawa.GetCurrID);
                }
                // The list is reloaded even when the picker was cancelled.
                LoadData();
            }
        }

        private void btnBack_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnUsun_Click(object sender, EventArgs e) {
            DataRowView drv = (DataRowView)zam_DostawyListaBindingSource.Current;
            if (drv == null) {
                return;
            }
            int ID = Convert.ToInt32(drv["ID"]);
            // The delete goes straight to the database with no prompt, and the reload then drops
            // the row from the grid.
            myQueries.Usun_ZamowienieDostawy(ID);
            LoadData();
        }

        private void btnWybierz_Click(object sender, EventArgs e) {
            AddEdit(-1);
        }

        private void dgMain_DoubleClick(object sender, EventArgs e) {
            AddEdit(-1);
        }

        private void F_ListaDostaw_Load(object sender, EventArgs e) {
            LoadData();
        }

    }
}
