using System;
using System.Windows.Forms;

namespace ValmeTra
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run( new F_Main() );
		}
	}
}
