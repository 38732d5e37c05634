using System;
using System.Threading;
using System.Windows.Forms;
using dataMagus.Forms;

namespace dataMagus.Main
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.ThreadException += ApplicationThreadException;
			Application.Run(new MainForm());
		}
		
		/// <summary>An exception that no handler caught, such as one that ends startup: shown, then the program ends.</summary>
		private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
		{
			MessageForm.ShowDialog(e.Exception);
			Application.Idle += delegate { Application.Exit(); };
		}
	}
}
