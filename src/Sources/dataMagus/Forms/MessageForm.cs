/*
 * Shows an exception's message, then each inner exception's message on its own line, in a
 * read-only text box with a single OK button, and returns the modal result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dataMagus.Forms
{
	public class MessageForm : Form
	{
		public static DialogResult ShowDialog(Exception ex)
		{
			string message = ex.Message;
			for(Exception inner = ex.InnerException; null != inner; inner = inner.InnerException)
			{
				message += Environment.NewLine + inner.Message;
			}
			
			using(MessageForm form = new MessageForm())
			{
				TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Text = message };
				Dialog.Build(form, "MessageTitle", new Size(420, 160), text, DialogResult.OK);
				return form.ShowDialog();
			}
		}
	}
}
