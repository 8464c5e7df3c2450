namespace ValmeTra
{
    partial class F_Configuration
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSaveExit = new System.Windows.Forms.Button();
            this.btnCancelExit = new System.Windows.Forms.Button();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabLogowanie = new System.Windows.Forms.TabPage();
            this.tabParametry = new System.Windows.Forms.TabPage();
            this.lblWagaZero = new System.Windows.Forms.Label();
            this.cbWagaZero = new System.Windows.Forms.CheckBox();
            this.lblEanBezCyfryKontrolnej = new System.Windows.Forms.Label();
            this.cbEANBezCyfry = new System.Windows.Forms.CheckBox();
            this.lblAutomatyczneDodawanie = new System.Windows.Forms.Label();
            this.cbAutomatyczneDodawanie = new System.Windows.Forms.CheckBox();
            this.lblDlugoscKoduProd = new System.Windows.Forms.Label();
            this.cbDlugoscKodu = new System.Windows.Forms.ComboBox();
            this.nudLiczbaMiejscDziesWagi = new System.Windows.Forms.NumericUpDown();
            this.lblLiczbaMiejscDzies = new System.Windows.Forms.Label();
            this.tbPrefixKoduWag = new System.Windows.Forms.TextBox();
            this.lblPrefixKoduWag = new System.Windows.Forms.Label();
            this.tbPwd = new System.Windows.Forms.TextBox();
            this.lblPwd = new System.Windows.Forms.Label();
            this.tbLogin = new System.Windows.Forms.TextBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.tbDB = new System.Windows.Forms.TextBox();
            this.tbServer = new System.Windows.Forms.TextBox();
            this.lblDB = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.tabCtrl.SuspendLayout();
            this.tabLogowanie.SuspendLayout();
            this.tabParametry.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSaveExit
            // 
            this.btnSaveExit.Location = new System.Drawing.Point(4, 267);
            this.btnSaveExit.Name = "btnSaveExit";
            this.btnSaveExit.Size = new System.Drawing.Size(108, 24);
            this.btnSaveExit.TabIndex = 11;
            this.btnSaveExit.Text = "Zapisz i zamknij";
            this.btnSaveExit.Click += new System.EventHandler(this.btnSaveExit_Click);
            // 
            // btnCancelExit
            // 
            this.btnCancelExit.Location = new System.Drawing.Point(124, 267);
            this.btnCancelExit.Name = "btnCancelExit";
            this.btnCancelExit.Size = new System.Drawing.Size(108, 24);
            this.btnCancelExit.TabIndex = 12;
            this.btnCancelExit.Text = "Anuluj i zamknij";
            this.btnCancelExit.Click += new System.EventHandler(this.btnCancelExit_Click);
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabLogowanie);
            this.tabCtrl.Controls.Add(this.tabParametry);
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(240, 261);
            this.tabCtrl.TabIndex = 49;
            // 
            // tabLogowanie
            // 
            this.tabLogowanie.Controls.Add(this.tbPwd);
            this.tabLogowanie.Controls.Add(this.lblPwd);
            this.tabLogowanie.Controls.Add(this.tbLogin);
            this.tabLogowanie.Controls.Add(this.lblLogin);
            this.tabLogowanie.Controls.Add(this.tbDB);
            this.tabLogowanie.Controls.Add(this.tbServer);
            this.tabLogowanie.Controls.Add(this.lblDB);
            this.tabLogowanie.Controls.Add(this.lblServer);
            this.tabLogowanie.Location = new System.Drawing.Point(0, 0);
            this.tabLogowanie.Name = "tabLogowanie";
            this.tabLogowanie.Size = new System.Drawing.Size(240, 238);
            this.tabLogowanie.Text = "Logowanie";
            // 
            // tabParametry
            // 
            this.tabParametry.Controls.Add(this.lblWagaZero);
            this.tabParametry.Controls.Add(this.cbWagaZero);
            this.tabParametry.Controls.Add(this.lblEanBezCyfryKontrolnej);
            this.tabParametry.Controls.Add(this.cbEANBezCyfry);
            this.tabParametry.Controls.Add(this.lblAutomatyczneDodawanie);
            this.tabParametry.Controls.Add(this.cbAutomatyczneDodawanie);
            this.tabParametry.Controls.Add(this.lblDlugoscKoduProd);
            this.tabParametry.Controls.Add(this.cbDlugoscKodu);
            this.tabParametry.Controls.Add(this.nudLiczbaMiejscDziesWagi);
            this.tabParametry.Controls.Add(this.lblLiczbaMiejscDzies);
            this.tabParametry.Controls.Add(this.tbPrefixKoduWag);
            this.tabParametry.Controls.Add(this.lblPrefixKoduWag);
            this.tabParametry.Location = new System.Drawing.Point(0, 0);
            this.tabParametry.Name = "tabParametry";
            this.tabParametry.Size = new System.Drawing.Size(240, 238);
            this.tabParametry.Text = "Parametry";
            // 
            // lblWagaZero
            // 
            this.lblWagaZero.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblWagaZero.Location = new System.Drawing.Point(9, 144);
            this.lblWagaZero.Name = "lblWagaZero";
            this.lblWagaZero.Size = new System.Drawing.Size(174, 20);
            this.lblWagaZero.Text = "Waga 0 = kod ilościowy";
            this.lblWagaZero.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbWagaZero
            // 
            this.cbWagaZero.Location = new System.Drawing.Point(189, 144);
            this.cbWagaZero.Name = "cbWagaZero";
            this.cbWagaZero.Size = new System.Drawing.Size(28, 20);
            this.cbWagaZero.TabIndex = 56;
            // 
            // lblEanBezCyfryKontrolnej
            // 
            this.lblEanBezCyfryKontrolnej.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblEanBezCyfryKontrolnej.Location = new System.Drawing.Point(9, 124);
            this.lblEanBezCyfryKontrolnej.Name = "lblEanBezCyfryKontrolnej";
            this.lblEanBezCyfryKontrolnej.Size = new System.Drawing.Size(174, 20);
            this.lblEanBezCyfryKontrolnej.Text = "Kod EAN bez cyfry kontr.";
            this.lblEanBezCyfryKontrolnej.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbEANBezCyfry
            // 
            this.cbEANBezCyfry.Location = new System.Drawing.Point(189, 124);
            this.cbEANBezCyfry.Name = "cbEANBezCyfry";
            this.cbEANBezCyfry.Size = new System.Drawing.Size(28, 20);
            this.cbEANBezCyfry.TabIndex = 50;
            // 
            // lblAutomatyczneDodawanie
            // 
            this.lblAutomatyczneDodawanie.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblAutomatyczneDodawanie.Location = new System.Drawing.Point(9, 104);
            this.lblAutomatyczneDodawanie.Name = "lblAutomatyczneDodawanie";
            this.lblAutomatyczneDodawanie.Size = new System.Drawing.Size(174, 20);
            this.lblAutomatyczneDodawanie.Text = "Automat. dodaj produkt:";
            this.lblAutomatyczneDodawanie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAutomatyczneDodawanie
            // 
            this.cbAutomatyczneDodawanie.Location = new System.Drawing.Point(189, 104);
            this.cbAutomatyczneDodawanie.Name = "cbAutomatyczneDodawanie";
            this.cbAutomatyczneDodawanie.Size = new System.Drawing.Size(28, 20);
            this.cbAutomatyczneDodawanie.TabIndex = 49;
            // 
            // lblDlugoscKoduProd
            // 
            this.lblDlugoscKoduProd.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblDlugoscKoduProd.Location = new System.Drawing.Point(6, 78);
            this.lblDlugoscKoduProd.Name = "lblDlugoscKoduProd";
            this.lblDlugoscKoduProd.Size = new System.Drawing.Size(174, 20);
            this.lblDlugoscKoduProd.Text = "Długość kodu produktu:";
            this.lblDlugoscKoduProd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDlugoscKodu
            // 
            this.cbDlugoscKodu.DisplayMember = "5";
            this.cbDlugoscKodu.Items.Add("4");
            this.cbDlugoscKodu.Items.Add("5");
            this.cbDlugoscKodu.Location = new System.Drawing.Point(189, 76);
            this.cbDlugoscKodu.Name = "cbDlugoscKodu";
            this.cbDlugoscKodu.Size = new System.Drawing.Size(41, 22);
            this.cbDlugoscKodu.TabIndex = 48;
            // 
            // nudLiczbaMiejscDziesWagi
            // 
            this.nudLiczbaMiejscDziesWagi.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.nudLiczbaMiejscDziesWagi.Location = new System.Drawing.Point(189, 46);
            this.nudLiczbaMiejscDziesWagi.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudLiczbaMiejscDziesWagi.Name = "nudLiczbaMiejscDziesWagi";
            this.nudLiczbaMiejscDziesWagi.Size = new System.Drawing.Size(43, 24);
            this.nudLiczbaMiejscDziesWagi.TabIndex = 47;
            this.nudLiczbaMiejscDziesWagi.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lblLiczbaMiejscDzies
            // 
            this.lblLiczbaMiejscDzies.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblLiczbaMiejscDzies.Location = new System.Drawing.Point(7, 48);
            this.lblLiczbaMiejscDzies.Name = "lblLiczbaMiejscDzies";
            this.lblLiczbaMiejscDzies.Size = new System.Drawing.Size(173, 20);
            this.lblLiczbaMiejscDzies.Text = "Liczba miejsc dzies. wagi:";
            this.lblLiczbaMiejscDzies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPrefixKoduWag
            // 
            this.tbPrefixKoduWag.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.tbPrefixKoduWag.Location = new System.Drawing.Point(203, 16);
            this.tbPrefixKoduWag.MaxLength = 2;
            this.tbPrefixKoduWag.Name = "tbPrefixKoduWag";
            this.tbPrefixKoduWag.Size = new System.Drawing.Size(27, 23);
            this.tbPrefixKoduWag.TabIndex = 46;
            this.tbPrefixKoduWag.Text = "29";
            // 
            // lblPrefixKoduWag
            // 
            this.lblPrefixKoduWag.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblPrefixKoduWag.Location = new System.Drawing.Point(7, 19);
            this.lblPrefixKoduWag.Name = "lblPrefixKoduWag";
            this.lblPrefixKoduWag.Size = new System.Drawing.Size(173, 20);
            this.lblPrefixKoduWag.Text = "Prefix kodu wagowego:";
            this.lblPrefixKoduWag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPwd
            // 
            this.tbPwd.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.tbPwd.Location = new System.Drawing.Point(72, 116);
            this.tbPwd.Name = "tbPwd";
            this.tbPwd.PasswordChar = '*';
            this.tbPwd.Size = new System.Drawing.Size(144, 23);
            this.tbPwd.TabIndex = 17;
            // 
            // lblPwd
            // 
            this.lblPwd.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblPwd.Location = new System.Drawing.Point(-7, 119);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(72, 20);
            this.lblPwd.Text = "Hasło:";
            this.lblPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbLogin
            // 
            this.tbLogin.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.tbLogin.Location = new System.Drawing.Point(72, 87);
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new System.Drawing.Size(144, 23);
            this.tbLogin.TabIndex = 16;
            // 
            // lblLogin
            // 
            this.lblLogin.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblLogin.Location = new System.Drawing.Point(-7, 90);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(72, 20);
            this.lblLogin.Text = "Login:";
            this.lblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDB
            // 
            this.tbDB.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.tbDB.Location = new System.Drawing.Point(72, 58);
            this.tbDB.Name = "tbDB";
            this.tbDB.Size = new System.Drawing.Size(144, 23);
            this.tbDB.TabIndex = 15;
            // 
            // tbServer
            // 
            this.tbServer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.tbServer.Location = new System.Drawing.Point(72, 29);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(144, 23);
            this.tbServer.TabIndex = 14;
            // 
            // lblDB
            // 
            this.lblDB.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblDB.Location = new System.Drawing.Point(-7, 61);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(72, 20);
            this.lblDB.Text = "Baza:";
            this.lblDB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblServer
            // 
            this.lblServer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblServer.Location = new System.Drawing.Point(-7, 31);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(72, 20);
            this.lblServer.Text = "Serwer:";
            this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // F_Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.btnCancelExit);
            this.Controls.Add(this.btnSaveExit);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.MinimizeBox = false;
            this.Name = "F_Configuration";
            this.Text = "Konfiguracja systemu";
            this.Load += new System.EventHandler(this.F_Configuration_Load);
            this.tabCtrl.ResumeLayout(false);
            this.tabLogowanie.ResumeLayout(false);
            this.tabParametry.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSaveExit;
        private System.Windows.Forms.Button btnCancelExit;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabLogowanie;
        private System.Windows.Forms.TextBox tbPwd;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.TextBox tbLogin;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.TextBox tbDB;
        private System.Windows.Forms.TextBox tbServer;
        private System.Windows.Forms.Label lblDB;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TabPage tabParametry;
        private System.Windows.Forms.Label lblEanBezCyfryKontrolnej;
        private System.Windows.Forms.CheckBox cbEANBezCyfry;
        private System.Windows.Forms.Label lblAutomatyczneDodawanie;
        private System.Windows.Forms.CheckBox cbAutomatyczneDodawanie;
        private System.Windows.Forms.Label lblDlugoscKoduProd;
        private System.Windows.Forms.ComboBox cbDlugoscKodu;
        private System.Windows.Forms.NumericUpDown nudLiczbaMiejscDziesWagi;
        private System.Windows.Forms.Label lblLiczbaMiejscDzies;
        private System.Windows.Forms.TextBox tbPrefixKoduWag;
        private System.Windows.Forms.Label lblPrefixKoduWag;
        private System.Windows.Forms.Label lblWagaZero;
        private System.Windows.Forms.CheckBox cbWagaZero;
    }
}
