/*
 * Lists the rows that a table adapter returns for one driver ID and the date picked on the main
 * form, which also supplies the connection string. LoadData runs on Load and again after each
 * choice, because the constructor only stores the main form and the ID. Choosing a row opens
 * F_Wydanie modally with that row's ID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValmeTra
{
	public class F_Klienci : Form
	{
		private F_Main _fMain;
		private Int32 _IDKierowcy;

		private IContainer components;
		private Button btnChoose;
		private Panel panBottom;
		private Button btnBack;
		private DataGrid dgMain;
		private DataGridTableStyle dgStyle;
		private BindingSource zamZamowieniaKierowcyBindingSource;
		private ZamowieniaDataSet zamowieniaDataSet;
		private ValmeTra.ZamowieniaDataSetTableAdapters.zam_ZamowieniaKierowcyTableAdapter zam_ZamowieniaKierowcyTableAdapter;
		private DataGridTextBoxColumn dgID;
		private DataGridTextBoxColumn dgAkronim;
		private DataGridTextBoxColumn dgMiasto;
		private DataGridTextBoxColumn dgZam;
		private DataGridTextBoxColumn dgWyd;

		public F_Klienci( F_Main frmMain, Int32 IDKierowcy )
		{
			InitializeComponent();
			_fMain = frmMain;
			_IDKierowcy = IDKierowcy;
		} // Konstruktor

		private void LoadData()
		{
			// The connection string is read again on every load, so changes to the main form's
			// registry settings apply to the next reload.
			zam_ZamowieniaKierowcyTableAdapter.Connection.ConnectionString = _fMain.GetConnStr();
			zam_ZamowieniaKierowcyTableAdapter.Fill( zamowieniaDataSet.zam_ZamowieniaKierowcy,
				_IDKierowcy, _fMain.GetCurrentDate() );

			// Choose is off for an empty result, so ChooseClient is never reached when the binding
			// source has no Current row.
			btnChoose.Enabled = ( zamZamowieniaKierowcyBindingSource.Count > 0 );
			dgMain.Focus();
			try
			{
				// The empty catch ignores any failure of this selection, for example when the grid
				// has no rows.
				dgMain.Select( 0 );
			}
			catch
			{
			}
		} // LoadData

		private void ChooseClient()
		{
			DataRowView drClient = ( DataRowView )zamZamowieniaKierowcyBindingSource.Current;
			// The ID column is bound to a grid column of width 0, so it is hidden but still
			// present in the row view.
			F_Wydanie frmWydanie = new F_Wydanie( _fMain, Convert.ToInt32( drClient[ "ID" ] ) );
			frmWydanie.ShowDialog();
			frmWydanie.Dispose();
		} // ChooseClient

		private void btnBack_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		private void F_Klienci_Load( object sender, EventArgs e )
		{
			this.LoadData();
		}

		private void btnChoose_Click( object sender, EventArgs e )
		{
			this.ChooseClient();
			// Reloads after the modal dialog closes so the grid shows the data as it is now.
			this.LoadData();
		}

		private void dgMain_MouseUp( object sender, MouseEventArgs e )
		{
			DataGrid.HitTestInfo htInfo = dgMain.HitTest( e.X, e.Y );
			// HitTest gives -1 for headers or empty space, so only a real row gets selected.
			if ( htInfo.Row >= 0 ) // -1 - nagłówki
				dgMain.Select( htInfo.Row );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.btnChoose = new Button();
			this.panBottom = new Panel();
			this.btnBack = new Button();
			this.zamZamowieniaKierowcyBindingSource = new BindingSource( this.components );
			this.zamowieniaDataSet = new ZamowieniaDataSet();
			this.dgMain = new DataGrid();
			this.dgStyle = new DataGridTableStyle();
			this.dgID = new DataGridTextBoxColumn();
			this.dgAkronim = new DataGridTextBoxColumn();
			this.dgMiasto = new DataGridTextBoxColumn();
			this.dgZam = new DataGridTextBoxColumn();
			this.dgWyd = new DataGridTextBoxColumn();
			this.zam_ZamowieniaKierowcyTableAdapter = new ValmeTra.ZamowieniaDataSetTableAdapters.zam_ZamowieniaKierowcyTableAdapter();
			this.panBottom.SuspendLayout();
			( ( ISupportInitialize )this.zamZamowieniaKierowcyBindingSource ).BeginInit();
			( ( ISupportInitialize )this.zamowieniaDataSet ).BeginInit();
			this.SuspendLayout();
			// 
			// btnChoose
			// 
			this.btnChoose.Font = new Font( "Tahoma", 10F, FontStyle.Bold );
			this.btnChoose.Location = new Point( 15, 3 );
			this.btnChoose.Name = "btnChoose";
			this.btnChoose.Size = new Size( 72, 29 );
			this.btnChoose.TabIndex = 1;
			this.btnChoose.Text = "Wybierz";
			this.btnChoose.Click += new EventHandler( this.btnChoose_Click );
			// 
			// panBottom
			// 
			this.panBottom.Controls.Add( this.btnChoose );
			this.panBottom.Controls.Add( this.btnBack );
			this.panBottom.Dock = DockStyle.Bottom;
			this.panBottom.Location = new Point( 0, 259 );
			this.panBottom.Name = "panBottom";
			this.panBottom.Size = new Size( 240, 35 );
			// 
			// btnBack
			// 
			this.btnBack.Font = new Font( "Tahoma", 10F, FontStyle.Bold );
			this.btnBack.Location = new Point( 154, 3 );
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size( 72, 29 );
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "Wróć";
			this.btnBack.Click += new EventHandler( this.btnBack_Click );
			// 
			// zamZamowieniaKierowcyBindingSource
			// 
			this.zamZamowieniaKierowcyBindingSource.DataMember = "zam_ZamowieniaKierowcy";
			this.zamZamowieniaKierowcyBindingSource.DataSource = this.zamowieniaDataSet;
			// 
			// zamowieniaDataSet
			// 
			this.zamowieniaDataSet.DataSetName = "ZamowieniaDataSet";
			this.zamowieniaDataSet.Prefix = "";
			this.zamowieniaDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			// 
			// dgMain
			// 
			this.dgMain.BackgroundColor = Color.FromArgb( 128, 128, 128 );
			this.dgMain.DataSource = this.zamZamowieniaKierowcyBindingSource;
			this.dgMain.Dock = DockStyle.Top;
			this.dgMain.Font = new Font( "Tahoma", 10F, FontStyle.Regular );
			this.dgMain.Location = new Point( 0, 0 );
			this.dgMain.Name = "dgMain";
			this.dgMain.RowHeadersVisible = false;
			this.dgMain.Size = new Size( 240, 258 );
			this.dgMain.TabIndex = 1;
			this.dgMain.TableStyles.Add( this.dgStyle );
			this.dgMain.MouseUp += new MouseEventHandler( this.dgMain_MouseUp );
			// 
			// dgStyle
			// 
			this.dgStyle.GridColumnStyles.Add( this.dgID );
			this.dgStyle.GridColumnStyles.Add( this.dgAkronim );
			this.dgStyle.GridColumnStyles.Add( this.dgMiasto );
			this.dgStyle.GridColumnStyles.Add( this.dgZam );
			this.dgStyle.GridColumnStyles.Add( this.dgWyd );
			this.dgStyle.MappingName = "zam_ZamowieniaKierowcy";
			// 
			// dgID
			// 
			this.dgID.Format = "";
			this.dgID.FormatInfo = null;
			this.dgID.MappingName = "ID";
			this.dgID.Width = 0;
			// 
			// dgAkronim
			// 
			this.dgAkronim.Format = "";
			this.dgAkronim.FormatInfo = null;
			this.dgAkronim.HeaderText = "Akronim";
			this.dgAkronim.MappingName = "Akronim";
			this.dgAkronim.Width = 80;
			// 
			// dgMiasto
			// 
			this.dgMiasto.Format = "";
			this.dgMiasto.FormatInfo = null;
			this.dgMiasto.HeaderText = "Miasto";
			this.dgMiasto.MappingName = "Miasto";
			this.dgMiasto.Width = 60;
			// 
			// dgZam
			// 
			this.dgZam.Format = "#0.0";
			this.dgZam.FormatInfo = null;
			this.dgZam.HeaderText = "Zam.";
			this.dgZam.MappingName = "IloscZam";
			this.dgZam.Width = 40;
			// 
			// dgWyd
			// 
			this.dgWyd.Format = "#0.0";
			this.dgWyd.FormatInfo = null;
			this.dgWyd.HeaderText = "Wyd.";
			this.dgWyd.MappingName = "IloscWydana";
			this.dgWyd.NullText = "0";
			this.dgWyd.Width = 40;
			// 
			// zam_ZamowieniaKierowcyTableAdapter
			// 
			this.zam_ZamowieniaKierowcyTableAdapter.ClearBeforeFill = true;
			// 
			// F_Klienci
			// 
			this.AutoScaleDimensions = new SizeF( 96F, 96F );
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size( 240, 294 );
			this.Controls.Add( this.panBottom );
			this.Controls.Add( this.dgMain );
			this.MinimizeBox = false;
			this.Name = "F_Klienci";
			this.Text = "Klienci";
			this.Load += new EventHandler( this.F_Klienci_Load );
			this.panBottom.ResumeLayout( false );
			( ( ISupportInitialize )this.zamZamowieniaKierowcyBindingSource ).EndInit();
			( ( ISupportInitialize )this.zamowieniaDataSet ).EndInit();
			this.ResumeLayout( false );
		}
	} // F_Klienci
} // ValmeTra
