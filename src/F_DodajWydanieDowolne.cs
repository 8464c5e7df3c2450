/*
 * Scans a barcode for an order and adds the product it encodes, with its weight, to that order.
 * The constructor reads settings for the barcode layout and scanning behaviour from the registry,
 * under the root returned by the main form. It then points both table adapters at the main form's
 * connection string and shows the order's totals. On each scan, triggered by the Add button or
 * automatically once the text reaches the expected length, the nested Product class splits the
 * barcode into a product code and a scaled weight. The product id is looked up, a row is added
 * through DodajProdukt and the totals are reloaded.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ValmeTra.ZamowieniaDataSetTableAdapters;

namespace ValmeTra
{
    public class F_DodajWydanieDowolne : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Label lblKodKreskowy;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Label lblWydanoCaption;
        private System.Windows.Forms.Label lblZamowionoCaption;
        private System.Windows.Forms.Label lblWydano;
        private System.Windows.Forms.Label lblZamowiono;
        private ZamowieniaDataSet zamowieniaDataSet;
        private System.Windows.Forms.BindingSource zam_PodsumowanieWydaniaOgolem_BS;
        private ValmeTra.ZamowieniaDataSetTableAdapters.zam_PodsumowanieWydaniaOgolemTableAdapter zam_PodsumowanieWydaniaOgolem_TA;

        F_Main _fMain;
        int _ID_Zamowienia;
        int _ID_Produktu;
        private string _Symbol;


        private Product pr = null;
        QueriesTableAdapter queriesTableAdapter;

        /// <summary>
        /// The trimmed barcode must have exactly this length. It is 13, or 12 when the registry
        /// value EANBezCyfryKontrolnej is exactly "1".
        /// </summary>
        private int dlugoscEAN = 13;

        bool _automatycznieDodajProdukt;
        bool _WagaZeroNaIlosc;

        public F_DodajWydanieDowolne(F_Main frmMain, int ID_Zamowienia)
        {
            InitializeComponent();
            _ID_Zamowienia = ID_Zamowienia;
            _fMain = frmMain;

            String RegRootKey = _fMain.GetAppRegRoot();
            // Registry.GetValue returns the supplied default only when the key exists but the
            // value name is missing. It returns null when the key itself is absent, which is why
            // each value is null-checked below.
            string regPrefixKodu = (string)Microsoft.Win32.Registry.GetValue(RegRootKey, "PrefixKodu", "29");
            string regMiejscaDziesWagi = (string)Microsoft.Win32.Registry.GetValue(RegRootKey, "MiejscaDziesWagi", "3");
            string regDlugoscKodu = (string)Microsoft.Win32.Registry.GetValue(RegRootKey, "DlugoscKodu", "5");

            string regAutomatycznieDodajProdukt = (string)Microsoft.Win32.Registry.GetValue(RegRootKey, "AutomatycznieDodajProdukt", "0");
            string regEANBezCyfr = (string)Microsoft.Win32.Registry.GetValue(RegRootKey, "EANBezCyfryKontrolnej", "0");
            string regWagaZeroNaIlosc = (string)Microsoft.Win32.Registry.GetValue(RegRootKey, "WagaZeroNaIlosc", "0");

            // Any text other than "0", for example "1" or "tak", turns automatic adding on; a
            // missing key leaves it off.
            _automatycznieDodajProdukt = regAutomatycznieDodajProdukt != null && regAutomatycznieDodajProdukt != "0";
            dlugoscEAN = (regEANBezCyfr == null ? 13 : (regEANBezCyfr == "1" ? 12 : 13));
            _WagaZeroNaIlosc = regWagaZeroNaIlosc != null && regWagaZeroNaIlosc != "0";

            pr = new Product();
            pr.CodePrefix = regPrefixKodu == null ? "29" : regPrefixKodu;
            // Convert.ToInt32 throws on non-numeric registry text, and that exception leaves the
            // constructor.
            pr.CodeLength = regDlugoscKodu == null ? 5 : Convert.ToInt32(regDlugoscKodu);
            pr.DecimalPlaces = regMiejscaDziesWagi == null ? 3 : Convert.ToInt32(regMiejscaDziesWagi);

            queriesTableAdapter = new QueriesTableAdapter();
            queriesTableAdapter.ConnectionStringChange(_fMain.GetConnStr());
            // The summary adapter must use the same database before PobierzSumeWydan runs its
            // first fill below.
            this.zam_PodsumowanieWydaniaOgolem_TA.Connection.ConnectionString = _fMain.GetConnStr();

            PobierzSumeWydan();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.lblKodKreskowy = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.panBottom = new System.Windows.Forms.Panel();
            this.lblWydanoCaption = new System.Windows.Forms.Label();
            this.lblZamowionoCaption = new System.Windows.Forms.Label();
            this.lblWydano = new System.Windows.Forms.Label();
            this.lblZamowiono = new System.Windows.Forms.Label();
            this.zamowieniaDataSet = new ValmeTra.ZamowieniaDataSet();
            this.zam_PodsumowanieWydaniaOgolem_BS = new System.Windows.Forms.BindingSource(this.components);
            this.zam_PodsumowanieWydaniaOgolem_TA = new ValmeTra.ZamowieniaDataSetTableAdapters.zam_PodsumowanieWydaniaOgolemTableAdapter();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zam_PodsumowanieWydaniaOgolem_BS)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblMessage.Location = new System.Drawing.Point(6, 133);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(228, 20);
            this.lblMessage.Text = "..";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnBack.Location = new System.Drawing.Point(162, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(72, 29);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Wróć";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // tbBarcode
            // 
            this.tbBarcode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tbBarcode.Location = new System.Drawing.Point(6, 85);
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(228, 26);
            this.tbBarcode.TabIndex = 20;
            this.tbBarcode.TextChanged += new System.EventHandler(this.tbBarcode_TextChanged);
            // 
            // lblKodKreskowy
            // 
            this.lblKodKreskowy.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblKodKreskowy.Location = new System.Drawing.Point(6, 62);
            this.lblKodKreskowy.Name = "lblKodKreskowy";
            this.lblKodKreskowy.Size = new System.Drawing.Size(228, 20);
            this.lblKodKreskowy.Text = "Podaj kod kreskowy";
            this.lblKodKreskowy.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdd.Location = new System.Drawing.Point(6, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 29);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Dodaj";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnAdd);
            this.panBottom.Controls.Add(this.btnBack);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 259);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(240, 35);
            // 
            // lblWydanoCaption
            // 
            this.lblWydanoCaption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblWydanoCaption.Location = new System.Drawing.Point(4, 32);
            this.lblWydanoCaption.Name = "lblWydanoCaption";
            this.lblWydanoCaption.Size = new System.Drawing.Size(136, 20);
            this.lblWydanoCaption.Text = "Wydano dotychczas:";
            // 
            // lblZamowionoCaption
            // 
            this.lblZamowionoCaption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblZamowionoCaption.Location = new System.Drawing.Point(4, 12);
            this.lblZamowionoCaption.Name = "lblZamowionoCaption";
            this.lblZamowionoCaption.Size = new System.Drawing.Size(136, 20);
            this.lblZamowionoCaption.Text = "Zamówiono ogółem:";
            // 
            // lblWydano
            // 
            this.lblWydano.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblWydano.Location = new System.Drawing.Point(179, 32);
            this.lblWydano.Name = "lblWydano";
            this.lblWydano.Size = new System.Drawing.Size(55, 20);
            this.lblWydano.Text = "0,0";
            this.lblWydano.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZamowiono
            // 
            this.lblZamowiono.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblZamowiono.Location = new System.Drawing.Point(179, 12);
            this.lblZamowiono.Name = "lblZamowiono";
            this.lblZamowiono.Size = new System.Drawing.Size(55, 20);
            this.lblZamowiono.Text = "0,0";
            this.lblZamowiono.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // zamowieniaDataSet
            // 
            this.zamowieniaDataSet.DataSetName = "ZamowieniaDataSet";
            this.zamowieniaDataSet.Prefix = "";
            this.zamowieniaDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // zam_PodsumowanieWydaniaOgolem_BS
            // 
            this.zam_PodsumowanieWydaniaOgolem_BS.DataMember = "zam_PodsumowanieWydaniaOgolem";
            this.zam_PodsumowanieWydaniaOgolem_BS.DataSource = this.zamowieniaDataSet;
            // 
            // zam_PodsumowanieWydaniaOgolem_TA
            // 
            this.zam_PodsumowanieWydaniaOgolem_TA.ClearBeforeFill = true;
            // 
            // F_DodajWydanieDowolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.lblWydano);
            this.Controls.Add(this.lblZamowiono);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.lblKodKreskowy);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.lblWydanoCaption);
            this.Controls.Add(this.lblZamowionoCaption);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.MinimizeBox = false;
            this.Name = "F_DodajWydanieDowolne";
            this.Text = "Wydanie do zlecenia";
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zam_PodsumowanieWydaniaOgolem_BS)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reloads the summary for _ID_Zamowienia and shows the IloscZam and IloscWyd values from
        /// the first row as text. If no row comes back, Rows[0] throws: from the constructor that
        /// exception escapes, while in btnAdd_Click it is caught.
        /// </summary>
        private void PobierzSumeWydan()
        {
            this.zam_PodsumowanieWydaniaOgolem_TA.Fill(this.zamowieniaDataSet.zam_PodsumowanieWydaniaOgolem, _ID_Zamowienia);
            lblZamowiono.Text = this.zamowieniaDataSet.zam_PodsumowanieWydaniaOgolem.Rows[0]["IloscZam"].ToString();
            lblWydano.Text = this.zamowieniaDataSet.zam_PodsumowanieWydaniaOgolem.Rows[0]["IloscWyd"].ToString();
        }

        //Sekcja do obsługi etykiety z kodem kreskowym

        private class Product
        {
            private string _code;
            private double _weight;
            private string _prefix;

            public string Code
            {
                get
                {
                    return _code;
                }

                set
                {
                    _code = value;
                }
            }

            public double Weight
            {
                get
                {
                    return _weight;
                }

                set
                {
                    _weight = value;
                }
            }

            public string CodePrefix
            {
                get
                {
                    return _prefix;
                }

                set
                {
                    _prefix = value;
                }
            }

            public int CodeLength
            {
                get { return _codeLength; }
                set { _codeLength = value; }
            }

            /// <summary>
            /// The constructor always replaces this default with the registry value or 5.
            /// </summary>
            private int _codeLength = 4;

            public int DecimalPlaces
            {
                get { return _miejscaDzies; }
                set { _miejscaDzies = value; }
            }

            private int _miejscaDzies = 3;


            // To extract product code and weight from any barcode
            public void ExtractProductFromCode(string barcode)
            {
                // The product code always starts at index 2, whatever the prefix length.
                if (barcode.StartsWith(_prefix))
                {
                    _code = barcode.Substring(2, _codeLength);
                    // Example: the barcode "2912345012340" with prefix "29", CodeLength 5 and 3
                    // decimal places gives Code "12345" and weight text "01234". That becomes 1234
                    // / 10^3 = 1.234. The weight always comes from positions 7 to 11, whatever
                    // CodeLength is.
                    string weight = barcode.Substring(7, 5);
                    // Weight positions that are no number make it no weight barcode: an empty Code
                    // and a weight of 0.
                    if (!double.TryParse(weight, out _weight))
                    {
                        _code = "";
                    }
                    // When parsing has failed, _weight is 0 here and stays 0.
                    _weight = _weight / Math.Pow(10, _miejscaDzies);
                }
                else
                {
                    // A barcode without the prefix gives an empty Code, which btnAdd_Click reports
                    // as a wrong weight code.
                    _code = "";
                    _weight = 0;
                }
            }

        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Dodawanie produktu
        private void tbBarcode_TextChanged(object sender, EventArgs e)
        {
            // This compares the length of the untrimmed text. After a successful add the text is
            // cleared, which raises this event again with length 0, and nothing happens.
            if (_automatycznieDodajProdukt && tbBarcode.Text.Length == dlugoscEAN)
            {
                btnAdd_Click(sender, EventArgs.Empty);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Code holds the whole trimmed barcode only until ExtractProductFromCode replaces it
            // with the extracted product part.
            pr.Code = tbBarcode.Text.Trim();
            lblMessage.Text = "...";
            // Because the length must be 12 or 13, Substring(7, 5) in ExtractProductFromCode stays
            // within the string.
            if (pr.Code.Length != dlugoscEAN)
            {
                tbBarcode.SelectAll();
                tbBarcode.Focus();
                lblMessage.Text = "Błędna długość kodu";
                lblMessage.ForeColor = Color.Red;
                return;

            }

            pr.ExtractProductFromCode(pr.Code);

            if (pr.Code.Length > 0)
            {
                // A weight of zero passes only when WagaZeroNaIlosc is enabled, and it is then
                // stored as 0.
                if (pr.Weight > 0 || _WagaZeroNaIlosc)
                {

                    try
                    {
                        // A null lookup result becomes 0, while a DBNull result throws and ends in
                        // the catch below.
                        _ID_Produktu = Convert.ToInt32(queriesTableAdapter.SprawdzProdukt(pr.Code));


                        // The quantity is always 1, and the parsed weight is passed as a decimal.
                        queriesTableAdapter.DodajProdukt(_ID_Zamowienia, _ID_Produktu, 1, Convert.ToDecimal(pr.Weight));
                        // If this reload throws, the failure message is shown even though
                        // DodajProdukt has already run.
                        PobierzSumeWydan();
                        lblMessage.Text = "Dodano produkt";
                        lblMessage.ForeColor = Color.Black;
                        tbBarcode.Text = "";
                        tbBarcode.Focus();
                    }
                    catch (Exception)
                    {

                        // Any exception lands here. The barcode stays in the box so the user can
                        // retry.
                        lblMessage.Text = "Problem z dodaniem produktu";
                        lblMessage.ForeColor = Color.Red;
                    }

                }
                else
                {
                    tbBarcode.SelectAll();
                    tbBarcode.Focus();
                    lblMessage.Text = "Błędny kod wagowy";
                    lblMessage.ForeColor = Color.Red;
                }
            }
            else
            {
                // Reached when the prefix does not match or the weight positions are not numeric.
                tbBarcode.SelectAll();
                tbBarcode.Focus();
                lblMessage.Text = "Błędny kod wagowy";
                lblMessage.ForeColor = Color.Red;
            }
            
        }
        #endregion
    }
}
