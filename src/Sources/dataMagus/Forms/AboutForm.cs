/*
 * Dialog showing the application's text with the executing assembly's version filled into it.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace dataMagus.Forms
{
	public class AboutForm : Form
	{
		public AboutForm()
		{
			Label text = new Label { TextAlign = ContentAlignment.MiddleCenter };
			text.Text = string.Format(Dialog.GetString("AboutText"), Assembly.GetExecutingAssembly().GetName().Version);
			Dialog.Build(this, "AboutTitle", new Size(300, 120), text, DialogResult.OK);
		}
	}
}
