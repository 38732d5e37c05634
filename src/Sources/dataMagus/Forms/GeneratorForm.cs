/*
 * Lets the user pick a generator for GeneratorType and writes its output for Schema to a file
 * chosen in a save dialog. The caller sets both properties before the form loads, because OnLoad
 * fills the list from GeneratorType. The accept button is relabelled Generate and runs the
 * generation, and any failure from generating or writing is shown in a MessageForm.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dataMagus.Common;
using dataMagus.Common.PlugIn.Generator;

namespace dataMagus.Forms
{
	public class GeneratorForm : Form
	{
		private ComboBox _generators = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
		
		public GeneratorForm()
		{
			FlowLayoutPanel content = new FlowLayoutPanel { Padding = new Padding(6) };
			content.Controls.Add(_generators);
			Dialog.Build(this, "GeneratorTitle", new Size(300, 80), content, DialogResult.OK, DialogResult.Cancel);
			((Button)AcceptButton).Text = Dialog.GetString("Generate");
			((Button)AcceptButton).Click += GenerateButtonClick;
		}
		
		public Type GeneratorType { get; set; }
		public ISchema Schema { get; set; }
		
		protected override void OnLoad(EventArgs e)
		{
			_generators.Items.AddRange(GeneratorManager.Instance.FindGenerators(GeneratorType).ToArray());
			if(0 != _generators.Items.Count)
				_generators.SelectedIndex = 0;
			base.OnLoad(e);
		}
		
		private void GenerateButtonClick(object sender, EventArgs e)
		{
			try
			{
				IGenerator generator = (IGenerator)_generators.SelectedItem;
				// The selection is null when no generator was found for the type, so the click
				// then does nothing.
				if(null == generator)
					return;
				
				using(SaveFileDialog dialog = new SaveFileDialog())
				{
					if(DialogResult.OK == dialog.ShowDialog())
						File.WriteAllText(dialog.FileName, generator.Generate(Schema));
				}
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}
	}
}
