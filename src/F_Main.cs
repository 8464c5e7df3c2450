/*
 * Main form that holds the working date and the SQL Server connection details read from the
 * current user's registry key. Other forms receive this form and call GetConnStr, GetCurrentDate
 * and GetAppRegRoot on it. SetAppKeys runs on Load and again after the configuration dialog
 * closes. It enables the orders button only when all four connection values are present. The other
 * buttons open dialogs modally, and closing this form ends the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ValmeTra
{
	public class F_Main : Form
	{
		/// <summary>
		/// The same key path is handed to other forms through GetAppRegRoot.
		/// </summary>
		private string AppRoot = @"HKEY_CURRENT_USER\Software\sybeVo\ValmeTra";
		/// <summary>
		/// GetConnStr fills the placeholders 0 to 3 with server, database, login and password, in
		/// that order.
		/// </summary>
		private string ConnStr = @"Data Source={0};Initial Catalog={1};Application Name=ValmeTra;Persist Security Info=True;User ID={2};Password={3}";
		/// <summary>
		/// These stay empty until CheckConfig runs, so GetConnStr called earlier puts empty values
		/// into the string.
		/// </summary>
		private string _server = "";
		private string _db = "";
		private string _login = "";
		private string _pwd = "";

		private IContainer components;
		private Button btnClose;
		private DateTimePicker dtpCurrentDay;
		private Label lblCurrentDate;
		private Button btnOneDayLess;
		private Button btnOneDayMore;
		private Button btnShowOrders;
		private Button btnConfigure;
		private Button btnAbout;
		private Button btnZamowieniaDostaw;
		
		public F_Main()
		{
			InitializeComponent();
		} // Konstruktor

		private Boolean CheckConfig()
		{
			String cERR = "ERR";
			// GetValue gives the default "ERR" when the value name is absent and null when the key
			// itself is absent; a stored value that is not a string makes the cast throw.
			_server = ( String )Registry.GetValue( AppRoot, "SQLServer", cERR );
			_db = ( String )Registry.GetValue( AppRoot, "SQLDB", cERR );
			_login = ( String )Registry.GetValue( AppRoot, "Login", cERR );
			_pwd = ( String )Registry.GetValue( AppRoot, "Pwd", cERR );
			String maskActiv = ( String )Registry.GetValue( AppRoot, "MaskActive", "N" );

			// Null is mapped to "ERR" so the Equals calls below cannot fail on a missing key.
			_server = ( _server == null ) ? cERR : _server;
			_db = ( _db == null ) ? cERR : _db;
			_login = ( _login == null ) ? cERR : _login;
			_pwd = ( _pwd == null ) ? cERR : _pwd;

			// A value actually stored as the text ERR also counts as missing, while an empty
			// string passes the check.
			if ( _server.Equals( cERR ) || _db.Equals( cERR ) || _pwd.Equals( cERR ) || _login.Equals( cERR ) )
			{
				return false;
			}
			else
			{
				return true;
			}
		} // CheckConfig

		public void SetAppKeys()
		{
			// The button is disabled first, so a failed check turns it off even if it was on
			// before.
			btnShowOrders.Enabled = false;
			if ( CheckConfig() )
			{
				btnShowOrders.Enabled = true;
			}
		} // SetAppKeys

		public DateTime GetCurrentDate()
		{
			// .Date drops the time part, so callers always get midnight of the picked day.
			return dtpCurrentDay.Value.Date;
		}

		public String GetAppRegRoot()
		{
			return AppRoot;
		}

		public String GetConnStr()
		{
			return ( String.Format( ConnStr, _server, _db, _login, _pwd ) );
		}

		#region Obsługa zdarzeń

		private void btnClose_Click( object sender, EventArgs e )
		{
			this.Close();
		} // btnClose_Click

		private void F_Main_Load( object sender, EventArgs e )
		{
			SetAppKeys();
		} // F_Main_Load

		private void btnOneDayLess_Click( object sender, EventArgs e )
		{
			dtpCurrentDay.Value = dtpCurrentDay.Value.AddDays( -1 );
		}

		private void btnOneDayMore_Click( object sender, EventArgs e )
		{
			dtpCurrentDay.Value = dtpCurrentDay.Value.AddDays( 1 );
		}

		private void F_Main_Closed( object sender, EventArgs e )
		{
			// The control box is hidden, so the Close button is the normal way to reach this
			// handler.
			Application.Exit();
		}

		private void btnAbout_Click( object sender, EventArgs e )
		{
			using ( F_About frmAbout = new F_About() )
			{
				frmAbout.ShowDialog();
			}
		}

		private void btnShowOrders_Click( object sender, EventArgs e )
		{
			using ( F_Kierowcy frmKierowcy = new F_Kierowcy( this ) )
			{
				frmKierowcy.ShowDialog();
			}
		}

		private void btnConfigure_Click( object sender, EventArgs e )
		{
			using ( F_Configuration frmConfigure = new F_Configuration( this ) )
			{
				frmConfigure.ShowDialog();
				// po powrocie odśwież klucze
				this.SetAppKeys();
			}
		}

		private void btnZamowieniaDostaw_Click( object sender, EventArgs e )
		{
			using ( F_ListaDostaw frmListaDostaw = new F_ListaDostaw( this ) )
			{
				frmListaDostaw.ShowDialog();
			}
		}

		#endregion Obsługa zdarzeń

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
			ComponentResourceManager resources = new ComponentResourceManager( typeof( F_Main ) );
			this.btnClose = new Button();
			this.dtpCurrentDay = new DateTimePicker();
			this.lblCurrentDate = new Label();
			this.btnOneDayLess = new Button();
			this.btnOneDayMore = new Button();
			this.btnShowOrders = new Button();
			this.btnConfigure = new Button();
			this.btnAbout = new Button();
			this.btnZamowieniaDostaw = new Button();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ( ( AnchorStyles )( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Font = new Font( "Tahoma", 10F, FontStyle.Bold );
			this.btnClose.Location = new Point( 15, 240 );
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size( 206, 38 );
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Zakończ";
			this.btnClose.Click += new EventHandler( this.btnClose_Click );
			// 
			// dtpCurrentDay
			// 
			this.dtpCurrentDay.CustomFormat = "dd-MM-yyyy";
			this.dtpCurrentDay.Font = new Font( "Tahoma", 10F, FontStyle.Regular );
			this.dtpCurrentDay.Format = DateTimePickerFormat.Custom;
			this.dtpCurrentDay.Location = new Point( 68, 32 );
			this.dtpCurrentDay.Name = "dtpCurrentDay";
			this.dtpCurrentDay.Size = new Size( 101, 24 );
			this.dtpCurrentDay.TabIndex = 1;
			// 
			// lblCurrentDate
			// 
			this.lblCurrentDate.Font = new Font( "Tahoma", 10F, FontStyle.Regular );
			this.lblCurrentDate.Location = new Point( 15, 9 );
			this.lblCurrentDate.Name = "lblCurrentDate";
			this.lblCurrentDate.Size = new Size( 206, 20 );
			this.lblCurrentDate.Text = "Bieżąca data";
			this.lblCurrentDate.TextAlign = ContentAlignment.TopCenter;
			// 
			// btnOneDayLess
			// 
			this.btnOneDayLess.Location = new Point( 15, 32 );
			this.btnOneDayLess.Name = "btnOneDayLess";
			this.btnOneDayLess.Size = new Size( 47, 24 );
			this.btnOneDayLess.TabIndex = 3;
			this.btnOneDayLess.Text = "<<";
			this.btnOneDayLess.Click += new EventHandler( this.btnOneDayLess_Click );
			// 
			// btnOneDayMore
			// 
			this.btnOneDayMore.Location = new Point( 175, 32 );
			this.btnOneDayMore.Name = "btnOneDayMore";
			this.btnOneDayMore.Size = new Size( 47, 24 );
			this.btnOneDayMore.TabIndex = 4;
			this.btnOneDayMore.Text = ">>";
			this.btnOneDayMore.Click += new EventHandler( this.btnOneDayMore_Click );
			// 
			// btnShowOrders
			// 
			this.btnShowOrders.Anchor = ( ( AnchorStyles )( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			this.btnShowOrders.Font = new Font( "Tahoma", 10F, FontStyle.Bold );
			this.btnShowOrders.Location = new Point( 15, 75 );
			this.btnShowOrders.Name = "btnShowOrders";
			this.btnShowOrders.Size = new Size( 206, 38 );
			this.btnShowOrders.TabIndex = 5;
			this.btnShowOrders.Text = "Pokaż zamówienia";
			this.btnShowOrders.Click += new EventHandler( this.btnShowOrders_Click );
			// 
			// btnConfigure
			// 
			this.btnConfigure.Location = new Point( 15, 179 );
			this.btnConfigure.Name = "btnConfigure";
			this.btnConfigure.Size = new Size( 206, 20 );
			this.btnConfigure.TabIndex = 6;
			this.btnConfigure.Text = "Konfiguruj";
			this.btnConfigure.Click += new EventHandler( this.btnConfigure_Click );
			// 
			// btnAbout
			// 
			this.btnAbout.Location = new Point( 15, 205 );
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new Size( 206, 20 );
			this.btnAbout.TabIndex = 7;
			this.btnAbout.Text = "O programie";
			this.btnAbout.Click += new EventHandler( this.btnAbout_Click );
			// 
			// btnZamowieniaDostaw
			// 
			this.btnZamowieniaDostaw.Anchor = ( ( AnchorStyles )( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			this.btnZamowieniaDostaw.Font = new Font( "Tahoma", 10F, FontStyle.Bold );
			this.btnZamowieniaDostaw.Location = new Point( 17, 128 );
			this.btnZamowieniaDostaw.Name = "btnZamowieniaDostaw";
			this.btnZamowieniaDostaw.Size = new Size( 206, 38 );
			this.btnZamowieniaDostaw.TabIndex = 5;
			this.btnZamowieniaDostaw.Text = "Zamówienia do dostawców";
			this.btnZamowieniaDostaw.Click += new EventHandler( this.btnZamowieniaDostaw_Click );
			// 
			// F_Main
			// 
			this.AutoScaleDimensions = new SizeF( 96F, 96F );
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size( 240, 294 );
			this.ControlBox = false;
			this.Controls.Add( this.btnZamowieniaDostaw );
			this.Controls.Add( this.btnAbout );
			this.Controls.Add( this.btnConfigure );
			this.Controls.Add( this.btnShowOrders );
			this.Controls.Add( this.btnOneDayMore );
			this.Controls.Add( this.btnOneDayLess );
			this.Controls.Add( this.lblCurrentDate );
			this.Controls.Add( this.dtpCurrentDay );
			this.Controls.Add( this.btnClose );
			this.Font = new Font( "Tahoma", 10F, FontStyle.Regular );
			this.Icon = ( ( Icon )( resources.GetObject( "$this.Icon" ) ) );
			this.MinimizeBox = false;
			this.Name = "F_Main";
			this.Text = "ValmeTra";
			this.Load += new EventHandler( this.F_Main_Load );
			this.Closed += new EventHandler( this.F_Main_Closed );
			this.ResumeLayout( false );
		}
	} // F_Main
} // ValmeTra
