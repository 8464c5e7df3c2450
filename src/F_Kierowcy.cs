/*
 * Lists the rows of the zam_SumaZamKier table for the current date from F_Main in a grid, showing
 * name and count, with the ID column at zero width. Data loads when the form opens and again after
 * each pick. Picking a row opens F_Klienci as a modal dialog with that row's ID. When the dialog
 * closes, the list is refilled so its counts are current. The F_Main passed to the constructor
 * must be set before Load fires, because LoadData reads it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlClient;

namespace ValmeTra
{
    public class F_Kierowcy : Form
    {
        //--------------- fields -----------------

        private F_Main _fMain;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGrid dgMain;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnChoose;
        private System.Windows.Forms.BindingSource zamSumaZamKierBindingSource;
        private ZamowieniaDataSet zamowieniaDataSet;
        private ValmeTra.ZamowieniaDataSetTableAdapters.zam_SumaZamKierTableAdapter zam_SumaZamKierTableAdapter;
        private System.Windows.Forms.DataGridTableStyle dgStyle;
        private System.Windows.Forms.DataGridTextBoxColumn dgcID;
        private System.Windows.Forms.DataGridTextBoxColumn dgcNazwa;
        private System.Windows.Forms.DataGridTextBoxColumn dgcLiczbaZam;

        //--------------- methods ----------------

        private void LoadData()
        {
            // The connection string is reassigned before every Fill, so each load uses whatever
            // F_Main returns at that moment.
            zam_SumaZamKierTableAdapter.Connection.ConnectionString = _fMain.GetConnStr();
            // ClearBeforeFill is set to true in InitializeComponent, so a reload replaces the
            // existing rows rather than appending to them.
            zam_SumaZamKierTableAdapter.Fill(zamowieniaDataSet.zam_SumaZamKier, _fMain.GetCurrentDate());
            // Disabling the button on an empty result means ChooseClient is never reached with no
            // current row to read.
            btnChoose.Enabled = zamSumaZamKierBindingSource.Count > 0;
            dgMain.Focus();
            try
            {
                // The empty catch lets a failed selection, such as on an empty grid, pass without
                // stopping the load.
                dgMain.Select(0);
            }
            catch { }
        }

        private void ChooseClient()
        {
            DataRowView drvClient = (DataRowView)zamSumaZamKierBindingSource.Current;
            // Reads the ID value of the selected row, which the grid holds in its hidden
            // zero-width column.
            F_Klienci fKlienci = new F_Klienci(_fMain, Convert.ToInt32(drvClient["ID"]));
            fKlienci.ShowDialog();
            fKlienci.Dispose();
        }

        //---------------- constructors ---------------

        public F_Kierowcy(F_Main fMain)
        {
            InitializeComponent();
            _fMain = fMain;
        }

        //---------------- events ---------------------

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void F_Kierowcy_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dgMain_MouseUp(object sender, MouseEventArgs e)
        {
            DataGrid.HitTestInfo hit = dgMain.HitTest(e.X, e.Y);
            // HitTest reports Row as -1 for headers and blank areas, so taps there leave the
            // selection unchanged.
            if (hit.Row >= 0)
            {
                dgMain.Select(hit.Row);
            }
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            ChooseClient();
            // Runs after the modal dialog closes, so the counts reflect any changes made in it.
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
            this.zamSumaZamKierBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zamowieniaDataSet = new ZamowieniaDataSet();
            this.dgMain = new System.Windows.Forms.DataGrid();
            this.dgStyle = new System.Windows.Forms.DataGridTableStyle();
            this.dgcID = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcNazwa = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcLiczbaZam = new System.Windows.Forms.DataGridTextBoxColumn();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnChoose = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.zam_SumaZamKierTableAdapter = new ValmeTra.ZamowieniaDataSetTableAdapters.zam_SumaZamKierTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.zamSumaZamKierBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).BeginInit();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // zamSumaZamKierBindingSource
            // 
            this.zamSumaZamKierBindingSource.DataMember = "zam_SumaZamKier";
            this.zamSumaZamKierBindingSource.DataSource = this.zamowieniaDataSet;
            // 
            // zamowieniaDataSet
            // 
            this.zamowieniaDataSet.DataSetName = "ZamowieniaDataSet";
            this.zamowieniaDataSet.Prefix = "";
            this.zamowieniaDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dgMain
            // 
            this.dgMain.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.dgMain.DataSource = this.zamSumaZamKierBindingSource;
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
            this.dgStyle.GridColumnStyles.Add(this.dgcNazwa);
            this.dgStyle.GridColumnStyles.Add(this.dgcLiczbaZam);
            this.dgStyle.MappingName = "zam_SumaZamKier";
            // 
            // dgcID
            // 
            this.dgcID.Format = "";
            this.dgcID.FormatInfo = null;
            this.dgcID.HeaderText = "ID";
            this.dgcID.MappingName = "ID";
            this.dgcID.Width = 0;
            // 
            // dgcNazwa
            // 
            this.dgcNazwa.Format = "";
            this.dgcNazwa.FormatInfo = null;
            this.dgcNazwa.HeaderText = "Kierowca";
            this.dgcNazwa.MappingName = "Nazwa";
            this.dgcNazwa.Width = 145;
            // 
            // dgcLiczbaZam
            // 
            this.dgcLiczbaZam.Format = "";
            this.dgcLiczbaZam.FormatInfo = null;
            this.dgcLiczbaZam.HeaderText = "Zam.";
            this.dgcLiczbaZam.MappingName = "LiczbaZam";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnChoose);
            this.panBottom.Controls.Add(this.btnBack);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 259);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(240, 35);
            // 
            // btnChoose
            // 
            this.btnChoose.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnChoose.Location = new System.Drawing.Point(15, 3);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(72, 29);
            this.btnChoose.TabIndex = 1;
            this.btnChoose.Text = "Wybierz";
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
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
            // zam_SumaZamKierTableAdapter
            // 
            this.zam_SumaZamKierTableAdapter.ClearBeforeFill = true;
            // 
            // F_Kierowcy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.dgMain);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.MinimizeBox = false;
            this.Name = "F_Kierowcy";
            this.Text = "Wybierz kierowcę";
            this.Load += new System.EventHandler(this.F_Kierowcy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.zamSumaZamKierBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamowieniaDataSet)).EndInit();
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
