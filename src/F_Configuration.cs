/*
 * Loads database connection settings and barcode parameters from the registry root that the main
 * form reports, fills the two tab pages when the form loads, and writes every field back as a
 * string on save. Saving then asks the main form to reload its keys, builds its connection string
 * and tries to open a connection. On failure it shows that string with the password masked. The
 * form closes after the test whether or not it succeeded, while cancel closes without writing
 * anything.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;

namespace ValmeTra
{
    public partial class F_Configuration : Form
    {
        private F_Main _fMain;
        /// <summary>
        /// Default for the four connection reads; a stored value equal to this marker is shown as
        /// an empty text box.
        /// </summary>
        private string _err = "ERR";
        
        public F_Configuration(F_Main frmMain)
        {         
            InitializeComponent();
            _fMain = frmMain;            
        }

        private void btnSaveExit_Click(object sender, EventArgs e)
        {

            string appRoot = _fMain.GetAppRegRoot();

            Registry.SetValue(appRoot, "SQLServer", tbServer.Text);
            Registry.SetValue(appRoot, "SQLDB", tbDB.Text);
            Registry.SetValue(appRoot, "Login", tbLogin.Text);
            Registry.SetValue(appRoot, "Pwd", tbPwd.Text);
            Registry.SetValue(appRoot, "PrefixKodu", tbPrefixKoduWag.Text);
            Registry.SetValue(appRoot, "MiejscaDziesWagi", nudLiczbaMiejscDziesWagi.Value.ToString());
            Registry.SetValue(appRoot, "DlugoscKodu", cbDlugoscKodu.Text);
            // Convert.ToByte turns the checkbox into 1 or 0, so each flag is stored as "1" or "0",
            // which Load turns back into a checked state.
            Registry.SetValue(appRoot, "AutomatycznieDodajProdukt", Convert.ToByte(cbAutomatyczneDodawanie.Checked).ToString());
            Registry.SetValue(appRoot, "EANBezCyfryKontrolnej", Convert.ToByte(cbEANBezCyfry.Checked).ToString());
            Registry.SetValue(appRoot, "WagaZeroNaIlosc", Convert.ToByte(this.cbWagaZero.Checked).ToString());

            // The main form's keys are refreshed from the values just written before its
            // connection string is requested for the test.
            _fMain.SetAppKeys();
            SqlConnection conn = new SqlConnection(_fMain.GetConnStr());
            // Any exception from Open is swallowed; success is judged only by the connection state
            // checked below.
            try
            {
                conn.Open();
        
            }
            catch
            {

            }
            if (conn.State != ConnectionState.Open)
            {
                MessageBox.Show("Błąd połączenia" + "\r\n" +
                    "Ciąg: " + MaskPassword(_fMain.GetConnStr()));
            }
            conn.Close();
            // The settings stay in the registry even when the connection test fails.
            this.Close();
        }

        private void F_Configuration_Load(object sender, EventArgs e)
        {

            string appRoot = _fMain.GetAppRegRoot();

            // Registry.GetValue returns null when the key itself is missing and the given default
            // when only the value is missing, so both cases are handled below.
            string sqlSrv = (string)Registry.GetValue(appRoot, "SQLServer", _err);
            string sqlDB = (string)Registry.GetValue(appRoot, "SQLDB", _err);
            string sqlLgn = (string)Registry.GetValue(appRoot, "Login", _err);
            string sqlPwd = (string)Registry.GetValue(appRoot, "Pwd", _err);            

            string prefW = (string)Registry.GetValue(appRoot, "PrefixKodu", "29");            
            string miejscaDziesWagi = (string)Registry.GetValue(appRoot, "MiejscaDziesWagi", "3");

            string dlugoscKodu = (string)Registry.GetValue(appRoot, "DlugoscKodu", "5");
            string autoDod = (string)Registry.GetValue(appRoot, "AutomatycznieDodajProdukt", "0");
            string eanBez = (string)Registry.GetValue(appRoot, "EANBezCyfryKontrolnej", "0");
            string wagaZero = (string)Registry.GetValue(appRoot, "WagaZeroNaIlosc", "0");


            tbServer.Text = sqlSrv == null || sqlSrv == _err? "": sqlSrv;
            tbDB.Text = sqlDB == null || sqlDB == _err ? "" : sqlDB;
            tbLogin.Text = sqlLgn == null || sqlLgn == _err ? "" : sqlLgn;
            tbPwd.Text = sqlPwd == null || sqlPwd == _err ? "" : sqlPwd;
            tbPrefixKoduWag.Text = prefW == null ? "29" : prefW;
            // The stored text must parse as an integer inside the control's 0–3 range.
            nudLiczbaMiejscDziesWagi.Value = miejscaDziesWagi == null ? 3 : Convert.ToInt32(miejscaDziesWagi);
            cbDlugoscKodu.Text = dlugoscKodu == null ? "5" : dlugoscKodu;
            // Any stored value other than "0" counts as checked.
            cbAutomatyczneDodawanie.Checked = autoDod != null && autoDod != "0";
            cbEANBezCyfry.Checked = eanBez != null && eanBez != "0";
            this.cbWagaZero.Checked = wagaZero != null && wagaZero != "0";

        }

        private void btnCancelExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Masks only the value, so "Server=s;Pwd=abc" becomes "Server=s;Pwd=*****". Keys are
        /// trimmed and compared case-insensitively; parts with no '=' or a leading '=' stay
        /// unchanged.
        /// </summary>
        private static string MaskPassword(string connStr)
        {
            if (connStr == null)
                return "";
            string[] parts = connStr.Split(';');
            for (int i = 0; i < parts.Length; i++)
            {
                int eq = parts[i].IndexOf('=');
                if (eq > 0)
                {
                    string key = parts[i].Substring(0, eq).Trim().ToLower();
                    if (key == "password" || key == "pwd")
                        parts[i] = parts[i].Substring(0, eq + 1) + "*****";
                }
            }
            return string.Join(";", parts);
        }

        private void tbPrefixKoduWag_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblPrefixKoduWag_ParentChanged(object sender, EventArgs e)
        {

        }
    }
}
