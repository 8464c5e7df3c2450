using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValmeTra.ZamowieniaDataSetTableAdapters;

namespace ValmeTra
{
    /// <summary>
    /// The issues recorded for one product on one order; the selected one can be removed.
    /// </summary>
    public class F_ListaWydan : Form
    {
        //--------------- fields -----------------

        private F_Main _fMain;
        private int _ID_Zamowienia;
        private int _ID_Produktu;
        private QueriesTableAdapter queriesTableAdapter = new QueriesTableAdapter();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGrid dgMain;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.BindingSource zamListaWydanBindingSource;
        private ZamowieniaDataSet zamowieniaDataSet;
        private ValmeTra.ZamowieniaDataSetTableAdapters.zam_ListaWydanTableAdapter zam_ListaWydanTableAdapter;
        private System.Windows.Forms.DataGridTableStyle dgStyle;
        private System.Windows.Forms.DataGridTextBoxColumn dgcID;
        private System.Windows.Forms.DataGridTextBoxColumn dgcIlosc;
        private System.Windows.Forms.DataGridTextBoxColumn dgcWaga;

        //--------------- methods ----------------

        private void LoadData()
        {
            zam_ListaWydanTableAdapter.Connection.ConnectionString = _fMain.GetConnStr();
            zam_ListaWydanTableAdapter.Fill(zamowieniaDataSet.zam_ListaWydan, _ID_Zamowienia, _ID_Produktu);
            btnUsun.Enabled = zamListaWydanBindingSource.Count > 0;
            dgMain.Focus();
            try
            {
                dgMain.Select(0);
            }
            catch { }
        }

        //---------------- constructors ---------------

        public F_ListaWydan(F_Main fMain, int ID_Zamowienia, int ID_Produktu)
        {
            InitializeComponent();
            _fMain = fMain;
            _ID_Zamowienia = ID_Zamowienia;
            _ID_Produktu = ID_Produktu;
            queriesTableAdapter.ConnectionStringChange(_fMain.GetConnStr());
        }

        //---------------- events ---------------------

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void F_ListaWydan_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dgMain_MouseUp(object sender, MouseEventArgs e)
        {
            DataGrid.HitTestInfo hit = dgMain.HitTest(e.X, e.Y);
            if (hit.Row >= 0)
            {
                dgMain.Select(hit.Row);
            }
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            DataRowView drv = (DataRowView)zamListaWydanBindingSource.Current;
            queriesTableAdapter.UsunWydanie(Convert.ToInt32(drv["ID"]));
            LoadData();
        }

        //---------------- designer -------------------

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
            this.zamListaWydanBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zamowieniaDataSet = new ZamowieniaDataSet();
            this.dgMain = new System.Windows.Forms.DataGrid();
            this.dgStyle = new System.Windows.Forms.DataGridTableStyle();
            this.dgcID = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcIlosc = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcWaga = new System.Windows.Forms.DataGridTextBoxColumn();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.zam_ListaWydanTableAdapter = new ValmeTra.ZamowieniaDataSetTableAdapters.zam_ListaWydanTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.zamListaWydanBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).BeginInit();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // zamListaWydanBindingSource
            // 
            this.zamListaWydanBindingSource.DataMember = "zam_ListaWydan";
            this.zamListaWydanBindingSource.DataSource = this.zamowieniaDataSet;
            // 
            // dgMain
            // 
            this.dgMain.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.dgMain.DataSource = this.zamListaWydanBindingSource;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgMain.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.RowHeadersVisible = false;
            this.dgMain.Size = new System.Drawing.Size(240, 258);
            this.dgMain.TabIndex = 0;
            this.dgMain.TableStyles.Add(this.dgStyle);
            this.dgMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgMain_MouseUp);
            // 
            // dgStyle
            // 
            this.dgStyle.GridColumnStyles.Add(this.dgcID);
            this.dgStyle.GridColumnStyles.Add(this.dgcIlosc);
            this.dgStyle.GridColumnStyles.Add(this.dgcWaga);
            this.dgStyle.MappingName = "zam_ListaWydan";
            // 
            // dgcID
            // 
            this.dgcID.Format = "";
            this.dgcID.FormatInfo = null;
            this.dgcID.MappingName = "ID";
            this.dgcID.Width = 0;
            // 
            // dgcIlosc
            // 
            this.dgcIlosc.Format = "#0.0";
            this.dgcIlosc.FormatInfo = null;
            this.dgcIlosc.HeaderText = "Ilość";
            this.dgcIlosc.MappingName = "Ilosc";
            this.dgcIlosc.Width = 100;
            // 
            // dgcWaga
            // 
            this.dgcWaga.Format = "#0.000";
            this.dgcWaga.FormatInfo = null;
            this.dgcWaga.HeaderText = "Waga";
            this.dgcWaga.MappingName = "Waga";
            this.dgcWaga.Width = 100;
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnUsun);
            this.panBottom.Controls.Add(this.btnBack);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 259);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(240, 35);
            // 
            // btnUsun
            // 
            this.btnUsun.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnUsun.Location = new System.Drawing.Point(15, 3);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(72, 29);
            this.btnUsun.TabIndex = 1;
            this.btnUsun.Text = "Usuń";
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnBack.Location = new System.Drawing.Point(154, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(72, 29);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Wróć";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // zam_ListaWydanTableAdapter
            // 
            this.zam_ListaWydanTableAdapter.ClearBeforeFill = true;
            // 
            // F_ListaWydan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.dgMain);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.MinimizeBox = false;
            this.Name = "F_ListaWydan";
            this.Text = "Lista wydań";
            this.Load += new System.EventHandler(this.F_ListaWydan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.zamListaWydanBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).EndInit();
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
