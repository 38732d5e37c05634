using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace dataMagus.Forms
{
	/// <summary>Captions from OtherResources in the UI culture, and the layout that every dialog shares.</summary>
	internal static class Dialog
	{
		private static ResourceManager _otherResManager = new ResourceManager("dataMagus.Main.OtherResources", Assembly.GetExecutingAssembly());
		
		public static string GetString(string name)
		{
			return _otherResManager.GetString(name);
		}
		
		/// <summary>Titles the form and puts its content above a row of buttons, each closing it with its result.</summary>
		public static void Build(Form form, string title, Size size, Control content, params DialogResult[] results)
		{
			form.Text = GetString(title);
			form.ClientSize = size;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			form.ShowInTaskbar = false;
			content.Dock = DockStyle.Fill;
			
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
			foreach(DialogResult result in results)
			{
				Button button = new Button { Text = GetString(result.ToString()), DialogResult = result };
				buttons.Controls.Add(button);
				
				if(DialogResult.Cancel == result)
					form.CancelButton = button;
				else
					form.AcceptButton = button;
			}
			form.Controls.Add(content);
			form.Controls.Add(buttons);
		}
	}
}
