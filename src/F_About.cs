using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValmeTra
{
	public class F_About : Form
	{
		private IContainer components;
		private Label lblNazwa;
		private Label lblWersja;
		private Panel panBottom;
		private Button btnClose;

		public F_About()
		{
			InitializeComponent();
			lblWersja.Text = "Wersja " + typeof( F_About ).Assembly.GetName().Version;
		} // Konstruktor

		private void btnClose_Click( object sender, EventArgs e )
		{
			this.Close();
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
			this.lblNazwa = new Label();
			this.lblWersja = new Label();
			this.panBottom = new Panel();
			this.btnClose = new Button();
			this.panBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblNazwa
			// 
			this.lblNazwa.Font = new Font( "Tahoma", 14F, FontStyle.Bold );
			this.lblNazwa.Location = new Point( 15, 60 );
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new Size( 210, 30 );
			this.lblNazwa.Text = "ValmeTra";
			this.lblNazwa.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblWersja
			// 
			this.lblWersja.Font = new Font( "Tahoma", 10F, FontStyle.Regular );
			this.lblWersja.Location = new Point( 15, 100 );
			this.lblWersja.Name = "lblWersja";
			this.lblWersja.Size = new Size( 210, 20 );
			this.lblWersja.TextAlign = ContentAlignment.TopCenter;
			// 
			// panBottom
			// 
			this.panBottom.Controls.Add( this.btnClose );
			this.panBottom.Dock = DockStyle.Bottom;
			this.panBottom.Location = new Point( 0, 259 );
			this.panBottom.Name = "panBottom";
			this.panBottom.Size = new Size( 240, 35 );
			// 
			// btnClose
			// 
			this.btnClose.Font = new Font( "Tahoma", 10F, FontStyle.Bold );
			this.btnClose.Location = new Point( 84, 3 );
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size( 72, 29 );
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "OK";
			this.btnClose.Click += new EventHandler( this.btnClose_Click );
			// 
			// F_About
			// 
			this.AutoScaleDimensions = new SizeF( 96F, 96F );
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size( 240, 294 );
			this.ControlBox = false;
			this.Controls.Add( this.lblWersja );
			this.Controls.Add( this.lblNazwa );
			this.Controls.Add( this.panBottom );
			this.Font = new Font( "Tahoma", 10F, FontStyle.Regular );
			this.MinimizeBox = false;
			this.Name = "F_About";
			this.Text = "O programie";
			this.panBottom.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	} // F_About
} // ValmeTra
