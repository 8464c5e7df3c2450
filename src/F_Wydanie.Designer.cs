#pragma warning disable 1591

namespace ValmeTra {
    partial class F_Wydanie {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnDowolne = new System.Windows.Forms.Button();
            this.btnChoose = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.zamtblZamowieniaWydaniaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zamowieniaDataSet = new ValmeTra.ZamowieniaDataSet();
            this.dgMain = new System.Windows.Forms.DataGrid();
            this.dgStyle = new System.Windows.Forms.DataGridTableStyle();
            this.dgID = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgNazwa = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgZam = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgWyd = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgWaga = new System.Windows.Forms.DataGridTextBoxColumn();
            this.zam_tblZamowienia_WydaniaTableAdapter = new ValmeTra.ZamowieniaDataSetTableAdapters.zam_tblZamowienia_WydaniaTableAdapter();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zamtblZamowieniaWydaniaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnDowolne);
            this.panBottom.Controls.Add(this.btnChoose);
            this.panBottom.Controls.Add(this.btnBack);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 259);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(240, 35);
            // 
            // btnDowolne
            // 
            this.btnDowolne.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnDowolne.Location = new System.Drawing.Point(84, 3);
            this.btnDowolne.Name = "btnDowolne";
            this.btnDowolne.Size = new System.Drawing.Size(72, 29);
            this.btnDowolne.TabIndex = 1;
            this.btnDowolne.Text = "Dowolne";
            this.btnDowolne.Click += new System.EventHandler(this.btnDowolne_Click);
            // 
            // btnChoose
            // 
            this.btnChoose.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnChoose.Location = new System.Drawing.Point(6, 3);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(72, 29);
            this.btnChoose.TabIndex = 0;
            this.btnChoose.Text = "Wybierz";
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnBack.Location = new System.Drawing.Point(162, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(72, 29);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "Wróć";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // zamtblZamowieniaWydaniaBindingSource
            // 
            this.zamtblZamowieniaWydaniaBindingSource.DataMember = "zam_tblZamowienia_Wydania";
            this.zamtblZamowieniaWydaniaBindingSource.DataSource = this.zamowieniaDataSet;
            // 
            // zamowieniaDataSet
            // 
            this.zamowieniaDataSet.DataSetName = "ZamowieniaDataSet";
            this.zamowieniaDataSet.Prefix = "";
            this.zamowieniaDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dgMain
            // 
            this.dgMain.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgMain.DataSource = this.zamtblZamowieniaWydaniaBindingSource;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgMain.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.RowHeadersVisible = false;
            this.dgMain.Size = new System.Drawing.Size(240, 256);
            this.dgMain.TabIndex = 3;
            this.dgMain.TableStyles.Add(this.dgStyle);
            this.dgMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgMain_MouseUp);
            // 
            // dgStyle
            // 
            this.dgStyle.GridColumnStyles.Add(this.dgID);
            this.dgStyle.GridColumnStyles.Add(this.dgNazwa);
            this.dgStyle.GridColumnStyles.Add(this.dgZam);
            this.dgStyle.GridColumnStyles.Add(this.dgWyd);
            this.dgStyle.GridColumnStyles.Add(this.dgWaga);
            this.dgStyle.MappingName = "zam_tblZamowienia_Wydania";
            // 
            // dgID
            // 
            this.dgID.Format = "";
            this.dgID.FormatInfo = null;
            this.dgID.MappingName = "ID_Produktu";
            this.dgID.Width = 0;
            // 
            // dgNazwa
            // 
            this.dgNazwa.Format = "";
            this.dgNazwa.FormatInfo = null;
            this.dgNazwa.HeaderText = "Produkt";
            this.dgNazwa.MappingName = "Nazwa";
            this.dgNazwa.Width = 90;
            // 
            // dgZam
            // 
            this.dgZam.Format = "";
            this.dgZam.FormatInfo = null;
            this.dgZam.HeaderText = "Zam.";
            this.dgZam.MappingName = "Zam";
            this.dgZam.NullText = "0";
            this.dgZam.Width = 40;
            // 
            // dgWyd
            // 
            this.dgWyd.Format = "";
            this.dgWyd.FormatInfo = null;
            this.dgWyd.HeaderText = "Wyd";
            this.dgWyd.MappingName = "Wyd";
            this.dgWyd.NullText = "0";
            this.dgWyd.Width = 40;
            // 
            // dgWaga
            // 
            this.dgWaga.Format = "";
            this.dgWaga.FormatInfo = null;
            this.dgWaga.HeaderText = "Waga";
            this.dgWaga.MappingName = "Waga";
            this.dgWaga.NullText = "0";
            // 
            // zam_tblZamowienia_WydaniaTableAdapter
            // 
            this.zam_tblZamowienia_WydaniaTableAdapter.ClearBeforeFill = true;
            // 
            // F_Wydanie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.dgMain);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.MinimizeBox = false;
            this.Name = "F_Wydanie";
            this.Text = "Pozycje wydania";
            this.Load += new System.EventHandler(this.F_Wydanie_Load);
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zamtblZamowieniaWydaniaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Button btnChoose;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.DataGrid dgMain;
        private System.Windows.Forms.DataGridTableStyle dgStyle;
        private System.Windows.Forms.DataGridTextBoxColumn dgID;
        private System.Windows.Forms.DataGridTextBoxColumn dgNazwa;
        private System.Windows.Forms.DataGridTextBoxColumn dgZam;
        private System.Windows.Forms.DataGridTextBoxColumn dgWyd;
        private System.Windows.Forms.DataGridTextBoxColumn dgWaga;
        private System.Windows.Forms.BindingSource zamtblZamowieniaWydaniaBindingSource;
        private ZamowieniaDataSet zamowieniaDataSet;
        private ValmeTra.ZamowieniaDataSetTableAdapters.zam_tblZamowienia_WydaniaTableAdapter zam_tblZamowienia_WydaniaTableAdapter;
        private System.Windows.Forms.Button btnDowolne;
    }
}
