/*
 * Edits ApplicationOptions.Default directly in a property grid; on closing, OK saves the changes
 * and any other result reloads the stored options, which drops the edits.
 */
using System.Drawing;
using System.Windows.Forms;
using dataMagus.Common;

namespace dataMagus.Forms
{
	public class OptionsForm : Form
	{
		public OptionsForm()
		{
			PropertyGrid grid = new PropertyGrid { SelectedObject = ApplicationOptions.Default, ToolbarVisible = false };
			Dialog.Build(this, "OptionsTitle", new Size(360, 260), grid, DialogResult.OK, DialogResult.Cancel);
		}
		
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if(DialogResult.OK == DialogResult)
				ApplicationOptions.Default.Save();
			else
				ApplicationOptions.Default.Reload();
			base.OnFormClosed(e);
		}
	}
}
