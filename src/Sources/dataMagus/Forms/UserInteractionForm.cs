/*
 * Implements IUserInteraction by showing a question in a modal dialog, where the user picks one of
 * the given options from a drop-down list and the chosen text is returned.
 */
using System.Drawing;
using System.Windows.Forms;
using dataMagus.Common;

namespace dataMagus.Forms
{
	public class UserInteractionForm : Form, IUserInteraction
	{
		private Label _question = new Label { AutoSize = true, MaximumSize = new Size(360, 0) };
		private ComboBox _options = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 360 };
		
		public UserInteractionForm()
		{
			FlowLayoutPanel content = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, Padding = new Padding(6) };
			content.Controls.Add(_question);
			content.Controls.Add(_options);
			Dialog.Build(this, "QuestionTitle", new Size(390, 130), content, DialogResult.OK);
		}
		
		public string Ask(string question, string[] options)
		{
			_question.Text = question;
			_options.Items.Clear();
			_options.Items.AddRange(options);
			// Preselects the first option, so an answer is returned even if the user only presses
			// OK; an empty options array makes this throw.
			_options.SelectedIndex = 0;
			ShowDialog();
			return (string)_options.SelectedItem;
		}
	}
}
