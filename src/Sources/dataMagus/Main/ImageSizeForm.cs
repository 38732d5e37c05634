/*
 * Asks for an image width and height, each from 1 to 10000 and starting at 800 by 600, and returns
 * them through ImageSize.
 */
using System.Drawing;
using System.Windows.Forms;
using dataMagus.Forms;

namespace dataMagus.Main
{
	public class ImageSizeForm : Form
	{
		private NumericUpDown _width = new NumericUpDown { Minimum = 1, Maximum = 10000, Value = 800 };
		private NumericUpDown _height = new NumericUpDown { Minimum = 1, Maximum = 10000, Value = 600 };
		
		public ImageSizeForm()
		{
			FlowLayoutPanel content = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, Padding = new Padding(6) };
			content.Controls.Add(new Label { Text = Dialog.GetString("Width"), AutoSize = true });
			content.Controls.Add(_width);
			content.Controls.Add(new Label { Text = Dialog.GetString("Height"), AutoSize = true });
			content.Controls.Add(_height);
			Dialog.Build(this, "ImageSizeTitle", new Size(240, 150), content, DialogResult.OK, DialogResult.Cancel);
		}
		
		public Size ImageSize
		{
			get
			{
				// These are the current values whatever closed the form; the result of ShowDialog
				// tells whether they were accepted, and the int cast loses nothing because no
				// decimal places are set.
				return new Size((int)_width.Value, (int)_height.Value);
			}
		}
	}
}
