#pragma warning disable 1591

namespace ValmeTra {
    partial class F_ListaDostaw {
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
            this.btnWybierz = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblData = new System.Windows.Forms.Label();
            this.zam_DostawyListaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zamowieniaDataSet = new ValmeTra.ZamowieniaDataSet();
            this.dgMain = new System.Windows.Forms.DataGrid();
            this.zam_DostawyListaTableStyleDataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.dgID = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcAkronim = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcNrZam = new System.Windows.Forms.DataGridTextBoxColumn();
            this.zam_DostawyListaTableAdapter = new ValmeTra.ZamowieniaDataSetTableAdapters.zam_DostawyListaTableAdapter();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zam_DostawyListaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnWybierz);
            this.panBottom.Controls.Add(this.btnUsun);
            this.panBottom.Controls.Add(this.btnAdd);
            this.panBottom.Controls.Add(this.btnBack);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 259);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(240, 35);
            // 
            // btnWybierz
            // 
            this.btnWybierz.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnWybierz.Location = new System.Drawing.Point(62, 3);
            this.btnWybierz.Name = "btnWybierz";
            this.btnWybierz.Size = new System.Drawing.Size(57, 29);
            this.btnWybierz.TabIndex = 2;
            this.btnWybierz.Text = "Otwórz";
            this.btnWybierz.Click += new System.EventHandler(this.btnWybierz_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnUsun.Location = new System.Drawing.Point(121, 3);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(57, 29);
            this.btnUsun.TabIndex = 3;
            this.btnUsun.Text = "Usuń";
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdd.Location = new System.Drawing.Point(3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(57, 29);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Dodaj";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnBack.Location = new System.Drawing.Point(180, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(57, 29);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Wróć";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblData
            // 
            this.lblData.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblData.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblData.Location = new System.Drawing.Point(0, 0);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(240, 18);
            this.lblData.Text = "Data:";
            this.lblData.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // zam_DostawyListaBindingSource
            // 
            this.zam_DostawyListaBindingSource.DataMember = "zam_DostawyLista";
            this.zam_DostawyListaBindingSource.DataSource = this.zamowieniaDataSet;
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
            this.dgMain.DataSource = this.zam_DostawyListaBindingSource;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.dgMain.Location = new System.Drawing.Point(0, 18);
            this.dgMain.Name = "dgMain";
            this.dgMain.Size = new System.Drawing.Size(240, 241);
            this.dgMain.TabIndex = 5;
            this.dgMain.TableStyles.Add(this.zam_DostawyListaTableStyleDataGridTableStyle);
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // zam_DostawyListaTableStyleDataGridTableStyle
            // 
            this.zam_DostawyListaTableStyleDataGridTableStyle.GridColumnStyles.Add(this.dgID);
            this.zam_DostawyListaTableStyleDataGridTableStyle.GridColumnStyles.Add(this.dgcAkronim);
            this.zam_DostawyListaTableStyleDataGridTableStyle.GridColumnStyles.Add(this.dgcNrZam);
            this.zam_DostawyListaTableStyleDataGridTableStyle.MappingName = "zam_DostawyLista";
            // 
            // dgID
            // 
            this.dgID.Format = "";
            this.dgID.FormatInfo = null;
            this.dgID.MappingName = "ID";
            this.dgID.Width = 0;
            // 
            // dgcAkronim
            // 
            this.dgcAkronim.Format = "";
            this.dgcAkronim.FormatInfo = null;
            this.dgcAkronim.HeaderText = "Akronim";
            this.dgcAkronim.MappingName = "Akronim";
            this.dgcAkronim.Width = 100;
            // 
            // dgcNrZam
            // 
            this.dgcNrZam.Format = "";
            this.dgcNrZam.FormatInfo = null;
            this.dgcNrZam.HeaderText = "Nr zam.";
            this.dgcNrZam.MappingName = "NrZam";
            this.dgcNrZam.Width = 100;
            // 
            // zam_DostawyListaTableAdapter
            // 
            this.zam_DostawyListaTableAdapter.ClearBeforeFill = true;
            // 
            // F_ListaDostaw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Name = "F_ListaDostaw";
            this.Text = "Lista dostaw";
            this.Load += new System.EventHandler(this.F_ListaDostaw_Load);
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zam_DostawyListaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button btnAdd;
        private ZamowieniaDataSet zamowieniaDataSet;
        private System.Windows.Forms.BindingSource zam_DostawyListaBindingSource;
        private ValmeTra.ZamowieniaDataSetTableAdapters.zam_DostawyListaTableAdapter zam_DostawyListaTableAdapter;
        private System.Windows.Forms.Button btnWybierz;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DataGrid dgMain;
        private System.Windows.Forms.DataGridTableStyle zam_DostawyListaTableStyleDataGridTableStyle;
        private System.Windows.Forms.DataGridTextBoxColumn dgID;
        private System.Windows.Forms.DataGridTextBoxColumn dgcAkronim;
        private System.Windows.Forms.DataGridTextBoxColumn dgcNrZam;


    }
}
