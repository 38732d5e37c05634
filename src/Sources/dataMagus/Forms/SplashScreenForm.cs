/*
 * A fixed window without a control box that shows a loading message above a progress bar, both set
 * by the caller through two properties.
 */
using System.Drawing;
using System.Windows.Forms;

namespace dataMagus.Forms
{
	public class SplashScreenForm : Form
	{
		private Label _text = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
		private ProgressBar _progress = new ProgressBar { Dock = DockStyle.Bottom };
		
		public SplashScreenForm()
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(320, 90);
			Text = "dataMagus";
			Controls.Add(_text);
			Controls.Add(_progress);
		}
		
		public int ProgressPercent
		{
			get
			{
				return _progress.Value;
			}
			set
			{
				_progress.Value = value;
				// Refresh repaints at once, so the new value shows even while the caller keeps the
				// UI thread busy.
				Refresh();
			}
		}
		
		public string LoadingText
		{
			get
			{
				return _text.Text;
			}
			set
			{
				_text.Text = value;
				Refresh();
			}
		}
	}
}
