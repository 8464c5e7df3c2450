/*
 * Records weighed items issued against one order line. A scanned weighed-product barcode is
 * checked against the expected product code, its weight is read from fixed positions, and the item
 * is stored through QueriesTableAdapter with a quantity of 1. The constructor reads barcode
 * settings from the registry into a Product parser and points both table adapters at the main
 * form's connection string before the first summary load. After each stored item, and after the
 * list dialog closes, PobierzSumeWydan reloads the ordered and issued totals shown on screen. With
 * automatic adding on, reaching the full code length runs the same path as the Add button.
 */
namespace ValmeTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using ValmeTra.ZamowieniaDataSetTableAdapters;


    public class F_DodajWydanie : Form
    {
        private IContainer components = null;
        private Label lblProduktCaption;
        private Label lblProdukt;
        private Label lblZamowiono;
        private Label lblZamowionoCaption;
        private Label lblWydano;
        private Label lblWydanoCaption;
        private Panel panBottom;
        private Button btnAdd;
        private Button btnBack;
        private Label lblKodKreskowy;
        private TextBox tbBarcode;
        private Label lblMessage;
        private ZamowieniaDataSet zamowieniaDataSet;
        private BindingSource zam_PodsumowanieWydaniaBindingSource;
        private zam_PodsumowanieWydania_TA zam_PodsumowanieWydania_TA;
        private Button btnLista;

        private F_Main _fMain;
        private int _ID_Zamowienia;
        private int _ID_Produktu;
        /// <summary>
        /// Product code expected in the barcode; a scan is accepted only when its extracted code
        /// equals this string exactly.
        /// </summary>
        private string _Symbol;
        /// <summary>
        /// One parser reused for every scan; each btnAdd_Click overwrites its Code and Weight.
        /// </summary>
        private Product pr;
        private QueriesTableAdapter queriesTableAdapter;
        private bool _automatycznieDodajProdukt;
        /// <summary>
        /// Required barcode length after trimming: 13 by default, 12 when the registry value
        /// EANBezCyfryKontrolnej is "1".
        /// </summary>
        private int dlugoscEAN = 13;
        /// <summary>
        /// When set, a barcode whose weight digits are all zero is still accepted and stored with
        /// weight 0.
        /// </summary>
        private bool _WagaZeroNaIlosc;
        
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
            this.lblProduktCaption = new System.Windows.Forms.Label();
            this.lblProdukt = new System.Windows.Forms.Label();
            this.lblZamowiono = new System.Windows.Forms.Label();
            this.lblZamowionoCaption = new System.Windows.Forms.Label();
            this.lblWydano = new System.Windows.Forms.Label();
            this.lblWydanoCaption = new System.Windows.Forms.Label();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnLista = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblKodKreskowy = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.zamowieniaDataSet = new ZamowieniaDataSet();
            this.zam_PodsumowanieWydaniaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zam_PodsumowanieWydania_TA = new ValmeTra.ZamowieniaDataSetTableAdapters.zam_PodsumowanieWydania_TA();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zam_PodsumowanieWydaniaBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProduktCaption
            // 
            this.lblProduktCaption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblProduktCaption.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblProduktCaption.Location = new System.Drawing.Point(4, 4);
            this.lblProduktCaption.Name = "lblProduktCaption";
            this.lblProduktCaption.Size = new System.Drawing.Size(60, 20);
            this.lblProduktCaption.Text = "Produkt:";
            // 
            // lblProdukt
            // 
            this.lblProdukt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblProdukt.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblProdukt.Location = new System.Drawing.Point(59, 4);
            this.lblProdukt.Name = "lblProdukt";
            this.lblProdukt.Size = new System.Drawing.Size(166, 20);
            this.lblProdukt.Text = "nazwa";
            // 
            // lblZamowiono
            // 
            this.lblZamowiono.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblZamowiono.Location = new System.Drawing.Point(170, 24);
            this.lblZamowiono.Name = "lblZamowiono";
            this.lblZamowiono.Size = new System.Drawing.Size(55, 20);
            this.lblZamowiono.Text = "0,0";
            this.lblZamowiono.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZamowionoCaption
            // 
            this.lblZamowionoCaption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblZamowionoCaption.Location = new System.Drawing.Point(4, 24);
            this.lblZamowionoCaption.Name = "lblZamowionoCaption";
            this.lblZamowionoCaption.Size = new System.Drawing.Size(86, 20);
            this.lblZamowionoCaption.Text = "Zamówiono:";
            // 
            // lblWydano
            // 
            this.lblWydano.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblWydano.Location = new System.Drawing.Point(170, 44);
            this.lblWydano.Name = "lblWydano";
            this.lblWydano.Size = new System.Drawing.Size(55, 20);
            this.lblWydano.Text = "0,0";
            this.lblWydano.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWydanoCaption
            // 
            this.lblWydanoCaption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblWydanoCaption.Location = new System.Drawing.Point(4, 44);
            this.lblWydanoCaption.Name = "lblWydanoCaption";
            this.lblWydanoCaption.Size = new System.Drawing.Size(86, 20);
            this.lblWydanoCaption.Text = "Wydano:";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnLista);
            this.panBottom.Controls.Add(this.btnAdd);
            this.panBottom.Controls.Add(this.btnBack);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 259);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(240, 35);
            // 
            // btnLista
            // 
            this.btnLista.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnLista.Location = new System.Drawing.Point(84, 3);
            this.btnLista.Name = "btnLista";
            this.btnLista.Size = new System.Drawing.Size(72, 29);
            this.btnLista.TabIndex = 2;
            this.btnLista.Text = "Lista";
            this.btnLista.Click += new System.EventHandler(this.btnLista_Click);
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
            // lblKodKreskowy
            // 
            this.lblKodKreskowy.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblKodKreskowy.Location = new System.Drawing.Point(6, 74);
            this.lblKodKreskowy.Name = "lblKodKreskowy";
            this.lblKodKreskowy.Size = new System.Drawing.Size(228, 20);
            this.lblKodKreskowy.Text = "Podaj kod kreskowy";
            this.lblKodKreskowy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // tbBarcode
            // 
            this.tbBarcode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tbBarcode.Location = new System.Drawing.Point(6, 97);
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(228, 26);
            this.tbBarcode.TabIndex = 14;
            this.tbBarcode.TextChanged += new System.EventHandler(this.tbBarcode_TextChanged);
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblMessage.Location = new System.Drawing.Point(6, 145);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(228, 20);
            this.lblMessage.Text = "..";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // zamowieniaDataSet
            // 
            this.zamowieniaDataSet.DataSetName = "ZamowieniaDataSet";
            this.zamowieniaDataSet.Prefix = "";
            this.zamowieniaDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // zam_PodsumowanieWydaniaBindingSource
            // 
            this.zam_PodsumowanieWydaniaBindingSource.DataMember = "zam_PodsumowanieWydania";
            this.zam_PodsumowanieWydaniaBindingSource.DataSource = this.zamowieniaDataSet;
            // 
            // zam_PodsumowanieWydania_TA
            // 
            this.zam_PodsumowanieWydania_TA.ClearBeforeFill = true;
            // 
            // F_DodajWydanie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.lblKodKreskowy);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.lblWydano);
            this.Controls.Add(this.lblWydanoCaption);
            this.Controls.Add(this.lblZamowiono);
            this.Controls.Add(this.lblZamowionoCaption);
            this.Controls.Add(this.lblProdukt);
            this.Controls.Add(this.lblProduktCaption);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.MinimizeBox = false;
            this.Name = "F_DodajWydanie";
            this.Text = "Dodawanie pozycji";
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zam_PodsumowanieWydaniaBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        public F_DodajWydanie(F_Main frmMain, int ID_Zamowienia, int ID_Produktu, string NazwaProd, string Symbol)
        {
            InitializeComponent();
            _ID_Zamowienia = ID_Zamowienia;
            _ID_Produktu = ID_Produktu;
            _fMain = frmMain;
            _Symbol = Symbol;
            lblProdukt.Text = NazwaProd;

            String sRootReg = _fMain.GetAppRegRoot();
            // Registry.GetValue returns the default when the value is missing and null when the
            // key itself is missing, so each result is checked for null below.
            String pref = (String)Microsoft.Win32.Registry.GetValue(sRootReg, "PrefixKodu", "29");
            String dziesiatki = (String)Microsoft.Win32.Registry.GetValue(sRootReg, "MiejscaDziesWagi", "3");
            String dlkod = (String)Microsoft.Win32.Registry.GetValue(sRootReg, "DlugoscKodu", "5");
            String regAutomatycznieDodajProdukt = (String)Microsoft.Win32.Registry.GetValue(sRootReg, "AutomatycznieDodajProdukt", "0");
            String regWagaZeroNaIlosc = (String)Microsoft.Win32.Registry.GetValue(sRootReg, "WagaZeroNaIlosc", "0");
            // Any stored value other than "0" turns the option on; a missing key leaves it off.
            _automatycznieDodajProdukt = regAutomatycznieDodajProdukt != null && regAutomatycznieDodajProdukt != "0";
            String regEANBezCyfryKontrolnej = (String)Microsoft.Win32.Registry.GetValue(sRootReg, "EANBezCyfryKontrolnej", "0");
            dlugoscEAN = regEANBezCyfryKontrolnej != null ? (regEANBezCyfryKontrolnej == "1" ? 12 : 13) : 13;
            _WagaZeroNaIlosc = regWagaZeroNaIlosc != null && regWagaZeroNaIlosc != "0";
            
            pr = new Product();
            pr.CodePrefix = (pref != null ? pref : "29");
            pr.CodeLength = (dlkod != null ? Convert.ToInt32(dlkod) : 5);
            pr.DecimalPlaces = (dziesiatki != null ? Convert.ToInt32(dziesiatki) : 3);
            queriesTableAdapter = new QueriesTableAdapter();
            queriesTableAdapter.ConnectionStringChange(_fMain.GetConnStr());
            zam_PodsumowanieWydania_TA.Connection.ConnectionString = _fMain.GetConnStr();
            // Runs last because it needs the connection string set on the line above.
            PobierzSumeWydan();
        }

        private void PobierzSumeWydan()
        {
            // ClearBeforeFill is true, so each fill replaces the previous summary; Rows[0] needs
            // the query to return at least one row for this order and product.
            zam_PodsumowanieWydania_TA.Fill(zamowieniaDataSet.zam_PodsumowanieWydania, _ID_Zamowienia, _ID_Produktu);
            lblZamowiono.Text = (zamowieniaDataSet.zam_PodsumowanieWydania.Rows[0]["Zamowiono"]).ToString();
            lblWydano.Text = (zamowieniaDataSet.zam_PodsumowanieWydania.Rows[0]["Wydano"]).ToString();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            pr.Code = tbBarcode.Text.Trim();
            lblMessage.Text = "...";
            // Length is checked before extraction because ExtractProductFromCode reads fixed
            // positions up to index 11.
            if (pr.Code.Length != dlugoscEAN)
            {
                // Selecting the text lets the next scan overwrite the rejected code instead of
                // appending to it.
                tbBarcode.SelectAll();
                tbBarcode.Focus();
                lblMessage.Text = "Błędna długość kodu";
                lblMessage.ForeColor = Color.Red;
                return;
            }
            
            pr.ExtractProductFromCode(pr.Code);
            // An empty Code means the prefix or the weight digits did not match; a zero weight
            // passes only with _WagaZeroNaIlosc.
            if (pr.Code.Length > 0 &&
                (pr.Weight > 0 || _WagaZeroNaIlosc))
            {                
                if (!pr.Code.Equals(_Symbol))
                {
                    tbBarcode.SelectAll();
                    tbBarcode.Focus();
                    lblMessage.Text = "Nie ten produkt";
                    lblMessage.ForeColor = Color.Red;
                    return;
                }
                try
                {
                    // The product ID is looked up again from the symbol and replaces the one
                    // passed to the constructor, so later summaries and the list dialog use it.
                    _ID_Produktu = Convert.ToInt32(queriesTableAdapter.SprawdzProdukt(_Symbol));
                    // Each scan stores one piece with its weight; for example, weight 1.25 is
                    // stored as 1.25m.
                    queriesTableAdapter.DodajProdukt(_ID_Zamowienia, _ID_Produktu, 1, Convert.ToDecimal(pr.Weight));
                    PobierzSumeWydan();
                    lblMessage.Text = "Dodano produkt";
                    lblMessage.ForeColor = Color.Black;
                    // Clearing the box fires TextChanged with length 0, which does not trigger
                    // automatic adding again.
                    tbBarcode.Text = "";
                    tbBarcode.Focus();
                }
                catch
                {
                    // Any exception from the lookup, insert or summary reload ends here, and the
                    // barcode is left in the box.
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

        private void btnLista_Click(object sender, EventArgs e)
        {
            F_ListaWydan f = new F_ListaWydan(_fMain, _ID_Zamowienia, _ID_Produktu);
            f.ShowDialog();
            f.Dispose();
            // Totals are reloaded after the dialog closes because entries may have changed there.
            PobierzSumeWydan();
        }

        /// <summary>
        /// Splits a weighed-product barcode into product code and weight, using the prefix, code
        /// length and decimal places set by the constructor.
        /// </summary>
        private class Product
        {
            private string _code;
            private double _weight;
            private string _prefix;

            public string Code
            {
                get { return _code; }
                set { _code = value; }
            }

            public double Weight
            {
                get { return _weight; }
                set { _weight = value; }
            }

            public string CodePrefix
            {
                get { return _prefix; }
                set { _prefix = value; }
            }

            /// <summary>
            /// Default only; the constructor always overrides it with the registry value or 5.
            /// </summary>
            private int _codeLength = 4;
            public int CodeLength
            {
                get { return _codeLength; }
                set { _codeLength = value; }
            }

            int _miejscaDzies = 3;
            public int DecimalPlaces
            {
                get { return _miejscaDzies; }
                set { _miejscaDzies = value; }
            }

            /// <summary>
            /// The code is read from index 2 for CodeLength characters, and the weight from indices
            /// 7 to 11. With prefix "29" and length 5, "2912345012504" gives code "12345" and
            /// weight digits "01250"; the last digit is not read.
            /// </summary>
            public void ExtractProductFromCode(string barcode)
            {
                // A barcode without the weighed-code prefix is not a weighed code, whatever its
                // length: the code and weight are cleared.
                if (!barcode.StartsWith(_prefix))
                {
                    _code = "";
                    _weight = 0;
                    return;
                }
                //Produkt
                _code = barcode.Substring(2, _codeLength);
                //Waga
                string strweight = barcode.Substring(7, 5);
                // The five weight digits are scaled by DecimalPlaces. For example, "01250" with 3
                // places gives 1250 / 10^3 = 1.25. Weight positions that are no number make it no
                // weighed code: the code is cleared and the weight is 0.
                if (!double.TryParse(strweight, out _weight))
                {
                    _code = "";
                }
                // Scaling also runs after a failed parse, where TryParse has set the weight to 0,
                // so the result stays 0.
                _weight = _weight / Math.Pow(10, _miejscaDzies);
            }

        }

        private void tbBarcode_TextChanged(object sender, EventArgs e)
        {
            // Fires the Add path as soon as the text reaches the required length, so a scanner
            // needs no button press. A rejected code stays selected and is replaced by the next
            // scan.
            if (_automatycznieDodajProdukt && tbBarcode.Text.Length == dlugoscEAN)
            {
                btnAdd_Click(sender, EventArgs.Empty);
            }
        }
    }
}
