namespace ValmeTra
{
    partial class F_ListaDostawSzczPoj
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblNazwa;
            System.Windows.Forms.Label lblIlosc;
            System.Windows.Forms.Label lblJM;
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.zam_tblDostawySzczPrzegBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zamowieniaDataSet = new ValmeTra.ZamowieniaDataSet();
            this.tbIlosc = new System.Windows.Forms.TextBox();
            this.btnRemoveOne = new System.Windows.Forms.Button();
            this.btnAddOne = new System.Windows.Forms.Button();
            this.zam_tblDostawySzczPrzegTableAdapter = new ValmeTra.ZamowieniaDataSetTableAdapters.zam_tblDostawySzczPrzegTableAdapter();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.lblJMDisp = new System.Windows.Forms.Label();
            this.lblNazwaDisp = new System.Windows.Forms.Label();
            this.lblPozycja = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            lblNazwa = new System.Windows.Forms.Label();
            lblIlosc = new System.Windows.Forms.Label();
            lblJM = new System.Windows.Forms.Label();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zam_tblDostawySzczPrzegBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNazwa
            // 
            lblNazwa.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            lblNazwa.Location = new System.Drawing.Point(3, 9);
            lblNazwa.Name = "lblNazwa";
            lblNazwa.Size = new System.Drawing.Size(237, 18);
            lblNazwa.Text = "Nazwa:";
            lblNazwa.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIlosc
            // 
            lblIlosc.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            lblIlosc.Location = new System.Drawing.Point(3, 111);
            lblIlosc.Name = "lblIlosc";
            lblIlosc.Size = new System.Drawing.Size(52, 21);
            lblIlosc.Text = "Ilość:";
            // 
            // lblJM
            // 
            lblJM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            lblJM.Location = new System.Drawing.Point(71, 74);
            lblJM.Name = "lblJM";
            lblJM.Size = new System.Drawing.Size(32, 17);
            lblJM.Text = "JM:";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnBack);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 259);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(240, 35);
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnBack.Location = new System.Drawing.Point(90, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(57, 29);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Wróć";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // zam_tblDostawySzczPrzegBindingSource
            // 
            this.zam_tblDostawySzczPrzegBindingSource.DataMember = "zam_tblDostawySzczPrzeg";
            this.zam_tblDostawySzczPrzegBindingSource.DataSource = this.zamowieniaDataSet;
            this.zam_tblDostawySzczPrzegBindingSource.PositionChanged += new System.EventHandler(this.zam_tblDostawySzczPrzegBindingSource_PositionChanged);
            // 
            // zamowieniaDataSet
            // 
            this.zamowieniaDataSet.DataSetName = "ZamowieniaDataSet";
            this.zamowieniaDataSet.Prefix = "";
            this.zamowieniaDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbIlosc
            // 
            this.tbIlosc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.zam_tblDostawySzczPrzegBindingSource, "Ilosc", true));
            this.tbIlosc.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tbIlosc.Location = new System.Drawing.Point(109, 106);
            this.tbIlosc.MaxLength = 7;
            this.tbIlosc.Name = "tbIlosc";
            this.tbIlosc.Size = new System.Drawing.Size(79, 26);
            this.tbIlosc.TabIndex = 5;
            this.tbIlosc.GotFocus += new System.EventHandler(this.tbIlosc_GotFocus);
            this.tbIlosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIlosc_KeyPress);
            this.tbIlosc.LostFocus += new System.EventHandler(this.tbIlosc_LostFocus);
            // 
            // btnRemoveOne
            // 
            this.btnRemoveOne.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnRemoveOne.Location = new System.Drawing.Point(61, 106);
            this.btnRemoveOne.Name = "btnRemoveOne";
            this.btnRemoveOne.Size = new System.Drawing.Size(42, 26);
            this.btnRemoveOne.TabIndex = 8;
            this.btnRemoveOne.Text = "-1";
            this.btnRemoveOne.Click += new System.EventHandler(this.btnRemoveOne_Click);
            // 
            // btnAddOne
            // 
            this.btnAddOne.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAddOne.Location = new System.Drawing.Point(194, 106);
            this.btnAddOne.Name = "btnAddOne";
            this.btnAddOne.Size = new System.Drawing.Size(42, 26);
            this.btnAddOne.TabIndex = 9;
            this.btnAddOne.Text = "+1";
            this.btnAddOne.Click += new System.EventHandler(this.btnAddOne_Click);
            // 
            // zam_tblDostawySzczPrzegTableAdapter
            // 
            this.zam_tblDostawySzczPrzegTableAdapter.ClearBeforeFill = true;
            // 
            // lblJMDisp
            // 
            this.lblJMDisp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblJMDisp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.zam_tblDostawySzczPrzegBindingSource, "JMHand", true));
            this.lblJMDisp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblJMDisp.Location = new System.Drawing.Point(109, 74);
            this.lblJMDisp.Name = "lblJMDisp";
            this.lblJMDisp.Size = new System.Drawing.Size(50, 20);
            this.lblJMDisp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNazwaDisp
            // 
            this.lblNazwaDisp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblNazwaDisp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.zam_tblDostawySzczPrzegBindingSource, "NazwaHandlowa", true));
            this.lblNazwaDisp.Location = new System.Drawing.Point(4, 27);
            this.lblNazwaDisp.Name = "lblNazwaDisp";
            this.lblNazwaDisp.Size = new System.Drawing.Size(232, 38);
            // 
            // lblPozycja
            // 
            this.lblPozycja.Location = new System.Drawing.Point(46, 140);
            this.lblPozycja.Name = "lblPozycja";
            this.lblPozycja.Size = new System.Drawing.Size(148, 20);
            this.lblPozycja.Text = "Pozycja";
            this.lblPozycja.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnPrev
            // 
            this.btnPrev.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnPrev.Location = new System.Drawing.Point(4, 135);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(36, 29);
            this.btnPrev.TabIndex = 14;
            this.btnPrev.Text = "<<";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnNext.Location = new System.Drawing.Point(200, 135);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(36, 29);
            this.btnNext.TabIndex = 15;
            this.btnNext.Text = ">>";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // F_ListaDostawSzcz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblPozycja);
            this.Controls.Add(this.lblNazwaDisp);
            this.Controls.Add(this.lblJMDisp);
            this.Controls.Add(this.btnAddOne);
            this.Controls.Add(this.btnRemoveOne);
            this.Controls.Add(lblJM);
            this.Controls.Add(lblIlosc);
            this.Controls.Add(this.tbIlosc);
            this.Controls.Add(lblNazwa);
            this.Controls.Add(this.panBottom);
            this.Name = "F_ListaDostawSzcz";
            this.Text = "Pozycja dostawy";
            this.Load += new System.EventHandler(this.F_ListaDostawSzcz_Load);
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zam_tblDostawySzczPrzegBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Button btnBack;
        private ZamowieniaDataSet zamowieniaDataSet;
        private System.Windows.Forms.BindingSource zam_tblDostawySzczPrzegBindingSource;
        private ValmeTra.ZamowieniaDataSetTableAdapters.zam_tblDostawySzczPrzegTableAdapter zam_tblDostawySzczPrzegTableAdapter;
        private System.Windows.Forms.TextBox tbIlosc;
        private System.Windows.Forms.Button btnRemoveOne;
        private System.Windows.Forms.Button btnAddOne;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        private System.Windows.Forms.Label lblJMDisp;
        private System.Windows.Forms.Label lblNazwaDisp;
        private System.Windows.Forms.Label lblPozycja;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private F_Main fMain;
        private int idZamDost;
        private int idPoz;
    }
}
