/*
 * Main window of a schema design tool. On load it loads notation, physical-schema and generator
 * plug-ins from the application base directory, then fills the schema combo box with the logical
 * schema followed by each loaded physical schema. Choosing a schema builds or fetches an ISchema,
 * enables the matching menu items, and hands the schema to the navigation, element-data and
 * designer controls. It then refills the notation combo box for that schema type, whose first
 * entry becomes the designer's notation. Menu handlers save, load, replace or reset the shared
 * DataContainer singleton and open the generator, options and image-export dialogs; every handler
 * shows failures through MessageForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Data;
using System.Threading;
using System.Collections;
using System.Globalization;
using dataMagus.Common;
using dataMagus.Common.PlugIn.Notation;
using dataMagus.Common.PlugIn.Generator;
using dataMagus.Common.Physical;
using dataMagus.Common.Physical.Relational;
using dataMagus.Common.Logical;
using dataMagus.Forms;
using dataMagus.Forms.Controls;
using dataMagus.Data;
using System.Diagnostics;

namespace dataMagus.Main
{
	public class MainForm : Form
	{
		/// <summary>
		/// Slot 0 holds the logical schema and slots 1..n hold the physical schemas in enumeration
		/// order, so an index here equals the schema combo box index. For example, two loaded
		/// physical schemas give a length of 3.
		/// </summary>
		private PlugInData[] _schemaData = null;
		/// <summary>
		/// Rebuilt by FillNotationDropDown for each selected schema and stays null until a schema
		/// is first selected.
		/// </summary>
		private PlugInData[] _notationData = null;
		/// <summary>
		/// Supplies display names under keys of the form "Name:&lt;full type name&gt;", plus the
		/// manual file name and web addresses.
		/// </summary>
		private System.Resources.ResourceManager _otherResManager = new System.Resources.ResourceManager("dataMagus.Main.OtherResources", Assembly.GetExecutingAssembly());
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Empty means the data has no file yet, which makes Save fall through to Save As.
		/// </summary>
		private string _currentFilePath = string.Empty;
		
		public MainForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The setter also updates the status label, so assign through this property rather than
		/// the field to keep the label in step.
		/// </summary>
		private string CurrentFilePath
		{
			get
			{
				return _currentFilePath;
			}
			set
			{
				_currentFilePath = value;
				currentOpenFilePathStatusLabel.Text = value;
			}
		}
		
		/// <summary>
		/// Clears the element-data panel first so it does not keep showing an element of the
		/// previous schema. The designer's Schema must be set before SetNotation runs, because
		/// SetNotation writes through it.
		/// </summary>
		private void SetSchema(ISchema schema)
		{
			schemaElementDataControl.SelectElement(null);
			schemaNavigationControl.Schema = schema;
			designerSchemaControl.Schema = schema;
			SetNotation(schema.NotationType);
		}
		/// <summary>
		/// Stores the notation type on the designer's current schema object itself, not only on the
		/// view, and then tells the designer to redraw with it. A schema must already be set on the
		/// designer.
		/// </summary>
		private void SetNotation(Type notationType)
		{
			designerSchemaControl.Schema.NotationType = notationType;
			designerSchemaControl.ChangedNotation();
		}
		
		private void ExitToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			try
			{
				Close();
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}
		
		/// <summary>
		/// Picks the generator interface from the schema's runtime class. Any other schema class
		/// throws NotImplementedException, which the catch shows as a message.
		/// </summary>
		private void GenerateToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			try
			{
				
				Type generatorType = null;

				if(designerSchemaControl.Schema is Common.Physical.Relational.PhysicalRelationalSchema)
				{
					generatorType = typeof(IRelationalGenerator);
				}
				else if(designerSchemaControl.Schema is Common.Physical.Objectoriented.PhysicalObjectorientedSchema)
				{
					generatorType = typeof(IObjectorientedGenerator);
				}
				else
				{
					throw new NotImplementedException("This type of schema is not implemented.");
				}
				
				GeneratorForm gf = new GeneratorForm();
				gf.GeneratorType = generatorType;
				gf.Schema = designerSchemaControl.Schema;
				gf.ShowDialog();
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}
		
		/// <summary>
		/// Only on OK does the designer re-read the application options; Invalidate followed by
		/// Update repaints at once instead of waiting for the next paint.
		/// </summary>
		private void OptionsToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			try
			{
				OptionsForm of = new OptionsForm();
				DialogResult dr = of.ShowDialog();

				if(DialogResult.OK == dr)
				{
					designerSchemaControl.ResetApplicationOptions();
					designerSchemaControl.Invalidate();
					designerSchemaControl.Update();
				}
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}
		
		private void AboutToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			try
			{
				AboutForm af = new AboutForm();
				af.ShowDialog();
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}
		
		/// <summary>
		/// SelectedIndex is -1 while the list is being cleared, and nothing is done then. The
		/// cursor is reset in the catch too, so the error dialog appears with the normal cursor.
		/// </summary>
		private void NotationComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				if(-1 != notationComboBox.SelectedIndex)
				{
					PlugInData pid = _notationData[notationComboBox.SelectedIndex];
					
					SetNotation(pid.Type);
				}
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageForm.ShowDialog(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Each flag is set independently, so a schema that implemented both interfaces would
		/// enable both sets of items.
		/// </summary>
		private void EnableMenuItemsBySchema(ISchema schema)
		{
			bool logicalAction = false;
			bool physicalAction = false;
			
			if(schema is ILogicalSchema)
				logicalAction = true;
			
			if(schema is IPhysicalSchema)
				physicalAction = true;
			
			resetToolStripMenuItem.Enabled = logicalAction; // Only dependent on Logical Schema.
			newToolStripMenuItem.Enabled = logicalAction;
			openToolStripMenuItem.Enabled = logicalAction;
			
			generateToolStripMenuItem.Enabled = physicalAction;
		}
		
		/// <summary>
		/// Interfaces are checked by full name through GetInterface. A physical type gets a freshly
		/// generated schema on every selection, while any other ISchema type gets the one logical
		/// schema held by DataContainer.
		/// </summary>
		private void SchemaComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				if(-1 != schemaComboBox.SelectedIndex)
				{
					Type schemaType = _schemaData[schemaComboBox.SelectedIndex].Type;
					
					ISchema schema = null;
					
					if(null != schemaType.GetInterface(typeof(ISchema).FullName))
					{
						
						if(null != schemaType.GetInterface(typeof(IPhysicalSchema).FullName))
						{
							// The UserInteractionForm is handed to the manager, which may use it
							// while generating the schema.
							schema = PhysicalSchemaManager.Instance.Generate(schemaType, new UserInteractionForm());
						}
						else
						{
							schema = DataContainer.Instance.LogicalSchema;
						}
					}
					else
					{
						throw new NotImplementedException("The type on SchemaComboBox does not implement ISchema.");
					}
					
					// The order matters here. SetSchema applies the schema's own notation, then
					// FillNotationDropDown selects entry 0, which fires the notation handler and
					// replaces that notation with the first listed one unless the list is empty.
					EnableMenuItemsBySchema(schema);
					
					SetSchema(schema);
					
					FillNotationDropDown();
				}
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageForm.ShowDialog(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// After showing the element's data, the matching designer control is repainted
		/// immediately. FindControl returns null when the element has no drawn control, and then
		/// nothing is repainted.
		/// </summary>
		private void SchemaNavigationControlSelectElement(object sender, ElementEventArgs e)
		{
			try
			{
				schemaElementDataControl.SelectElement(e.Element);
				
				if(e.Element is IElement)
				{
					ElementControl ec = designerSchemaControl.FindControl((IElement)e.Element);
					
					if(null != ec)
					{
						ec.Invalidate();
						ec.Update();
					}
				}
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}

		/// <summary>
		/// A group has no element data to show, so the detail panel is cleared.
		/// </summary>
		private void SchemaNavigationControlSelectGroup(object sender, System.EventArgs e)
		{
			try
			{
				schemaElementDataControl.SelectElement(null);
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}
		
		/// <summary>
		/// The navigation tree is rebuilt before refreshing, and the selection is cleared because
		/// the rebuilt tree may no longer hold the previously selected element.
		/// </summary>
		private void RefreshToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			try
			{
				schemaNavigationControl.Rebuild();
				schemaElementDataControl.SelectElement(null);
				designerSchemaControl.Refresh();
				schemaNavigationControl.Refresh();
				schemaElementDataControl.Refresh();
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}

		/// <summary>
		/// Clearing the items and setting -1 first ensures that the later assignment of 0 is a real
		/// change. That change fires SchemaComboBoxSelectedIndexChanged, which sets the schema and
		/// notations.
		/// </summary>
		private void FillSchemaDropDown()
		{
			schemaComboBox.Items.Clear();
			schemaComboBox.SelectedIndex = -1;
			
			// The extra element reserves slot 0 for the logical schema.
			_schemaData = new PlugInData[PhysicalSchemaManager.Instance.CountLoadedSchemas+1];
			
			// PlugInData is a struct, so array slots exist without construction and their fields
			// can be assigned in place.
			_schemaData[0].Name = _otherResManager.GetString(string.Format("{0}:{1}", "Name", DataContainer.Instance.LogicalSchema.GetType().FullName));
			_schemaData[0].Type = DataContainer.Instance.LogicalSchema.GetType();

			int position = 0;
			IEnumerator schemas = PhysicalSchemaManager.Instance.GetLoadedSchemas();
			while(schemas.MoveNext())
			{
				IPhysicalSchema schema = (IPhysicalSchema)schemas.Current;
				// Slots are offset by one because slot 0 is taken. For example, the second
				// physical schema (position 1) lands in slot 2.
				_schemaData[position+1].Name = _otherResManager.GetString(string.Format("{0}:{1}", "Name", schema.GetType().FullName));
				_schemaData[position+1].Type = schema.GetType();
				position++;
			}

			for(int i = 0; i<_schemaData.Length; i++)
			{
				// Items are labelled with their slot index, for example "0: <logical name>".
				schemaComboBox.Items.Add(string.Format("{0}: {1}", i, _schemaData[i].Name));
			}
			
			if(0 != schemaComboBox.Items.Count)
			{
				schemaComboBox.SelectedIndex = 0; // Implicit call to SelectedIndexChanged event.
			}
		}
		
		/// <summary>
		/// Reads the current schema combo index, so a schema must already be selected (index 0 or
		/// more) when this is called.
		/// </summary>
		private void FillNotationDropDown()
		{
			notationComboBox.Items.Clear();
			notationComboBox.SelectedIndex = -1;
			
			Type schemaType = _schemaData[schemaComboBox.SelectedIndex].Type;
			
			List<INotation> notations = NotationManager.Instance.FindInterfaceTypeForSchema(schemaType);
			
			// On an empty list the combo box stays empty, no notation event fires, and the schema
			// keeps the notation SetSchema gave it.
			if((null != notations) && (0 == notations.Count))
				return; // No notation found.
			
			_notationData = new PlugInData[notations.Count];

			for(int i = 0; i<notations.Count; i++)
			{
				INotation notation = notations[i];
				
				_notationData[i].Name = notation.Name;
				_notationData[i].Type = notation.GetType();
			}

			for(int i = 0; i<_notationData.Length; i++)
			{
				// Entries without a name or type are not added to the combo box.
				if(string.IsNullOrEmpty(_notationData[i].Name) || (null == _notationData[i].Type))
					continue;
					
				notationComboBox.Items.Add(string.Format("{0}: {1}", i, _notationData[i].Name));
			}
			
			if(0 != notationComboBox.Items.Count)
			{
				notationComboBox.SelectedIndex = 0; // Implicit call to SelectedIndexChanged event.
			}
		}

		/// <summary>
		/// Plug-ins load in a fixed order, and FillSchemaDropDown comes last because it sizes its
		/// array from the loaded physical schema count. There is no catch, so the missing-notation
		/// exception leaves Load unhandled, while finally still closes the splash screen.
		/// </summary>
		private void MainFormLoad(object sender, EventArgs e)
		{
			SplashScreenForm sf = new SplashScreenForm();
			sf.Show();
			sf.Refresh();

			try
			{
				sf.ProgressPercent = 10;
				sf.LoadingText = "Loading PlugIns...";

				NotationManager.Instance.LoadPlugIns(Thread.GetDomain().BaseDirectory);

				sf.ProgressPercent = 30;

				PhysicalSchemaManager.Instance.LoadSchemas(Thread.GetDomain().BaseDirectory);

				sf.ProgressPercent = 50;

				GeneratorManager.Instance.LoadPlugIns(Thread.GetDomain().BaseDirectory);

				sf.ProgressPercent = 70;

				if(0 == NotationManager.Instance.CountLoadedPlugIns)
					throw new Exception("There are no notation plugins available. At least one for each layer is needed. The software is going to abort.");

				sf.LoadingText = "Setting up environment...";

				FillSchemaDropDown();

				sf.ProgressPercent = 90;
			}
			finally
			{
				sf.ProgressPercent = 100;
				sf.Close();
			}
		}

		/// <summary>
		/// With no current path this behaves exactly like Save As, which sets the path on success.
		/// Otherwise it overwrites the current file.
		/// </summary>
		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				if(string.IsNullOrEmpty(CurrentFilePath))
				{
					// Act like user clicked on Save As toolstrip menu.
					SaveAsToolStripMenuItemClick(sender, e);
				}
				else
				{
					DataContainerSerializer dcs = new DataContainerSerializer();
					dcs.Save(DataContainer.Instance, CurrentFilePath);
				}
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageForm.ShowDialog(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The path is updated only after Save returns, so a failed save keeps the previous path.
		/// </summary>
		private void SaveAsToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				DialogResult dr = saveFileDialog.ShowDialog();

				if(DialogResult.OK == dr)
				{
					DataContainerSerializer dcs = new DataContainerSerializer();
					dcs.Save(DataContainer.Instance, saveFileDialog.FileName);

					CurrentFilePath = saveFileDialog.FileName;
				}
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}

		/// <summary>
		/// After loading, the schema combo index is set to -1 and then 0 so the selection event
		/// fires even when 0 was already selected. This rebuilds the views from DataContainer.
		/// </summary>
		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				DialogResult dr = openFileDialog.ShowDialog();

				if(DialogResult.OK == dr)
				{
					DataContainerSerializer dcs = new DataContainerSerializer();
					dcs.Load(openFileDialog.FileName);

					CurrentFilePath = openFileDialog.FileName;

					schemaComboBox.SelectedIndex = -1;
					schemaComboBox.SelectedIndex = 0;
					notationComboBox.SelectedIndex = 0;
				}
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageForm.ShowDialog(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The three reset handlers differ only in the two flags passed to Reset for each loaded
		/// physical schema: this one passes (true, false).
		/// </summary>
		private void ResetChangedDataToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				IEnumerator schemas = PhysicalSchemaManager.Instance.GetLoadedSchemas();
				while(schemas.MoveNext())
				{
					IPhysicalSchema schema = (IPhysicalSchema)schemas.Current;
					DataContainer.Instance.PhysicalData.Reset(schema, true, false);
				}
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}

		/// <summary>
		/// Passes (false, true) for each loaded physical schema.
		/// </summary>
		private void ResetInteractionToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				IEnumerator schemas = PhysicalSchemaManager.Instance.GetLoadedSchemas();
				while(schemas.MoveNext())
				{
					IPhysicalSchema schema = (IPhysicalSchema)schemas.Current;
					DataContainer.Instance.PhysicalData.Reset(schema, false, true);
				}
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}

		/// <summary>
		/// Passes (true, true) for each loaded physical schema.
		/// </summary>
		private void ResetAllDataToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				IEnumerator schemas = PhysicalSchemaManager.Instance.GetLoadedSchemas();
				while(schemas.MoveNext())
				{
					IPhysicalSchema schema = (IPhysicalSchema)schemas.Current;
					DataContainer.Instance.PhysicalData.Reset(schema, true, true);
				}
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}

		/// <summary>
		/// The path is cleared first so a later Save asks for a file name. The shared container
		/// then swaps in a fresh logical schema and physical container, and the -1/0 index change
		/// forces the views to rebuild.
		/// </summary>
		private void NewToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				CurrentFilePath = string.Empty;
				DataContainer.Instance.Exchange(new LogicalSchema(), new PhysicalItemContainer());
				schemaComboBox.SelectedIndex = -1;
				schemaComboBox.SelectedIndex = 0;
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}

		/// <summary>
		/// The manual file name from resources is resolved against the application base directory
		/// and opened by the shell with its associated program.
		/// </summary>
		private void ManualToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			try
			{
				string baseDirectory = Thread.GetDomain().BaseDirectory;
				string filename = _otherResManager.GetString("ManualFilename");
				
				Process.Start(Path.Combine(baseDirectory, filename));
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}

		/// <summary>
		/// The shell opens the resource address with the system's default handler.
		/// </summary>
		private void WebsiteToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			try
			{
				string address = _otherResManager.GetString("WebsiteAddress");
				Process.Start(address);
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}
		
		/// <summary>
		/// The clicked item's Tag holds the culture name used by CheckLanguage.
		/// </summary>
		private void EnglishToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			try
			{
				CheckLanguage((ToolStripMenuItem)sender);
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}
		
		/// <summary>
		/// Same path as English; the Tag distinguishes the culture.
		/// </summary>
		private void GermanToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			try
			{
				CheckLanguage((ToolStripMenuItem)sender);
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}
		
		/// <summary>
		/// Separators and other non-menu items in the drop-down are skipped.
		/// </summary>
		private void UncheckAllLanguages()
		{
			foreach(ToolStripItem item in languageToolStripMenuItem.DropDownItems)
			{
				if(item is ToolStripMenuItem)
				{
					((ToolStripMenuItem)item).Checked = false;
				}
			}
		}
		
		/// <summary>
		/// An item without a usable Tag is ignored and all checks stay as they were. Only the UI
		/// culture of the current thread changes, and no control text is reapplied here, so the
		/// change only affects resource lookups made after this call.
		/// </summary>
		private void CheckLanguage(ToolStripMenuItem languageItem)
		{
			if((null == languageItem.Tag) || (0 == languageItem.Tag.ToString().Trim().Length))
				return;
				
			UncheckAllLanguages();
			
			languageItem.Checked = true;
			
			CultureInfo ci = CultureInfo.CreateSpecificCulture(languageItem.Tag.ToString());
			
			Thread.CurrentThread.CurrentUICulture = ci;
		}
		
		/// <summary>
		/// The user picks the size first and then the file, and cancelling either dialog ends the
		/// action. The designer draws the schema onto a Graphics of a new bitmap of that size, and
		/// the bitmap is saved under the chosen name.
		/// </summary>
		private void CreateImageToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			try
			{
				ImageSizeForm isf = new ImageSizeForm();
				DialogResult dr = isf.ShowDialog();
				
				if(DialogResult.OK == dr)
				{
					Size s = isf.ImageSize;
					
					dr = saveImageDialog.ShowDialog();
					
					if(DialogResult.OK == dr)
					{
						Image image = new Bitmap(s.Width, s.Height);
						Graphics g = Graphics.FromImage(image);
						
						designerSchemaControl.DrawSchema(g);
						
						image.Save(saveImageDialog.FileName);
					}
				}
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}

		/// <summary>
		/// Works the same way as the website item, but with a different resource key.
		/// </summary>
		private void DonateToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				string address = _otherResManager.GetString("DonationWebsiteAddress");
				Process.Start(address);
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}

		/// <summary>
		/// Components are disposed only when disposing is true, that is, on an explicit Dispose
		/// rather than finalization.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(null != components)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. Texts and positions come from the form's resource file, and handlers
		/// are wired here. The language items carry culture Tags "en" and "de", with English
		/// checked at start. The left panel splits into navigation and element data, and the right
		/// panel holds the designer.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.currentOpenFilePathStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.notationComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.schemaComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetAllDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetChangedDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetInteractionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.schemaElementDataControl = new dataMagus.Forms.Controls.SchemaElementDataControl();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.schemaNavigationControl = new dataMagus.Forms.Controls.SchemaNavigationControl();
			this.designerSchemaControl = new dataMagus.Forms.Controls.SchemaControl();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.saveImageDialog = new System.Windows.Forms.SaveFileDialog();
			this.donateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip.SuspendLayout();
			this.mainMenu.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.currentOpenFilePathStatusLabel});
			this.statusStrip.Name = "statusStrip";
			// 
			// currentOpenFilePathStatusLabel
			// 
			resources.ApplyResources(this.currentOpenFilePathStatusLabel, "currentOpenFilePathStatusLabel");
			this.currentOpenFilePathStatusLabel.Name = "currentOpenFilePathStatusLabel";
			// 
			// mainMenu
			// 
			resources.ApplyResources(this.mainMenu, "mainMenu");
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.notationComboBox,
									this.schemaComboBox,
									this.fileToolStripMenuItem1,
									this.toolsToolStripMenuItem1,
									this.helpToolStripMenuItem1});
			this.mainMenu.Name = "mainMenu";
			// 
			// notationComboBox
			// 
			resources.ApplyResources(this.notationComboBox, "notationComboBox");
			this.notationComboBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.notationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.notationComboBox.Name = "notationComboBox";
			this.notationComboBox.SelectedIndexChanged += new System.EventHandler(this.NotationComboBoxSelectedIndexChanged);
			// 
			// schemaComboBox
			// 
			resources.ApplyResources(this.schemaComboBox, "schemaComboBox");
			this.schemaComboBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.schemaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.schemaComboBox.Name = "schemaComboBox";
			this.schemaComboBox.SelectedIndexChanged += new System.EventHandler(this.SchemaComboBoxSelectedIndexChanged);
			// 
			// fileToolStripMenuItem1
			// 
			resources.ApplyResources(this.fileToolStripMenuItem1, "fileToolStripMenuItem1");
			this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.newToolStripMenuItem,
									this.openToolStripMenuItem,
									this.toolStripSeparator,
									this.saveToolStripMenuItem,
									this.saveAsToolStripMenuItem,
									this.toolStripSeparator2,
									this.exitToolStripMenuItem});
			this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
			// 
			// newToolStripMenuItem
			// 
			resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripMenuItemClick);
			// 
			// openToolStripMenuItem
			// 
			resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// toolStripSeparator
			// 
			resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
			this.toolStripSeparator.Name = "toolStripSeparator";
			// 
			// saveToolStripMenuItem
			// 
			resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItemClick);
			// 
			// toolStripSeparator2
			// 
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// exitToolStripMenuItem
			// 
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItemClick);
			// 
			// toolsToolStripMenuItem1
			// 
			resources.ApplyResources(this.toolsToolStripMenuItem1, "toolsToolStripMenuItem1");
			this.toolsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.refreshToolStripMenuItem,
									this.resetToolStripMenuItem,
									this.generateToolStripMenuItem,
									this.languageToolStripMenuItem,
									this.optionsToolStripMenuItem,
									this.createImageToolStripMenuItem});
			this.toolsToolStripMenuItem1.Name = "toolsToolStripMenuItem1";
			// 
			// refreshToolStripMenuItem
			// 
			resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.RefreshToolStripMenuItemClick);
			// 
			// resetToolStripMenuItem
			// 
			resources.ApplyResources(this.resetToolStripMenuItem, "resetToolStripMenuItem");
			this.resetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.resetAllDataToolStripMenuItem,
									this.resetChangedDataToolStripMenuItem,
									this.resetInteractionToolStripMenuItem});
			this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
			// 
			// resetAllDataToolStripMenuItem
			// 
			resources.ApplyResources(this.resetAllDataToolStripMenuItem, "resetAllDataToolStripMenuItem");
			this.resetAllDataToolStripMenuItem.Name = "resetAllDataToolStripMenuItem";
			this.resetAllDataToolStripMenuItem.Click += new System.EventHandler(this.ResetAllDataToolStripMenuItemClick);
			// 
			// resetChangedDataToolStripMenuItem
			// 
			resources.ApplyResources(this.resetChangedDataToolStripMenuItem, "resetChangedDataToolStripMenuItem");
			this.resetChangedDataToolStripMenuItem.Name = "resetChangedDataToolStripMenuItem";
			this.resetChangedDataToolStripMenuItem.Click += new System.EventHandler(this.ResetChangedDataToolStripMenuItemClick);
			// 
			// resetInteractionToolStripMenuItem
			// 
			resources.ApplyResources(this.resetInteractionToolStripMenuItem, "resetInteractionToolStripMenuItem");
			this.resetInteractionToolStripMenuItem.Name = "resetInteractionToolStripMenuItem";
			this.resetInteractionToolStripMenuItem.Click += new System.EventHandler(this.ResetInteractionToolStripMenuItemClick);
			// 
			// generateToolStripMenuItem
			// 
			resources.ApplyResources(this.generateToolStripMenuItem, "generateToolStripMenuItem");
			this.generateToolStripMenuItem.Name = "generateToolStripMenuItem";
			this.generateToolStripMenuItem.Click += new System.EventHandler(this.GenerateToolStripMenuItemClick);
			// 
			// languageToolStripMenuItem
			// 
			resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
			this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.englishToolStripMenuItem,
									this.germanToolStripMenuItem});
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			// 
			// englishToolStripMenuItem
			// 
			resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
			this.englishToolStripMenuItem.Checked = true;
			this.englishToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Tag = "en";
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.EnglishToolStripMenuItemClick);
			// 
			// germanToolStripMenuItem
			// 
			resources.ApplyResources(this.germanToolStripMenuItem, "germanToolStripMenuItem");
			this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
			this.germanToolStripMenuItem.Tag = "de";
			this.germanToolStripMenuItem.Click += new System.EventHandler(this.GermanToolStripMenuItemClick);
			// 
			// optionsToolStripMenuItem
			// 
			resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.OptionsToolStripMenuItemClick);
			// 
			// createImageToolStripMenuItem
			// 
			resources.ApplyResources(this.createImageToolStripMenuItem, "createImageToolStripMenuItem");
			this.createImageToolStripMenuItem.Name = "createImageToolStripMenuItem";
			this.createImageToolStripMenuItem.Click += new System.EventHandler(this.CreateImageToolStripMenuItemClick);
			// 
			// helpToolStripMenuItem1
			// 
			resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
			this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.manualToolStripMenuItem,
									this.websiteToolStripMenuItem,
									this.toolStripSeparator5,
									this.donateToolStripMenuItem,
									this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			// 
			// manualToolStripMenuItem
			// 
			resources.ApplyResources(this.manualToolStripMenuItem, "manualToolStripMenuItem");
			this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
			this.manualToolStripMenuItem.Click += new System.EventHandler(this.ManualToolStripMenuItemClick);
			// 
			// websiteToolStripMenuItem
			// 
			resources.ApplyResources(this.websiteToolStripMenuItem, "websiteToolStripMenuItem");
			this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
			this.websiteToolStripMenuItem.Click += new System.EventHandler(this.WebsiteToolStripMenuItemClick);
			// 
			// toolStripSeparator5
			// 
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			// 
			// aboutToolStripMenuItem
			// 
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItemClick);
			// 
			// schemaElementDataControl
			// 
			resources.ApplyResources(this.schemaElementDataControl, "schemaElementDataControl");
			this.schemaElementDataControl.Name = "schemaElementDataControl";
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
			this.splitContainer1.Panel2.Controls.Add(this.designerSchemaControl);
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
			this.splitContainer2.Panel1.Controls.Add(this.schemaNavigationControl);
			// 
			// splitContainer2.Panel2
			// 
			resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
			this.splitContainer2.Panel2.Controls.Add(this.schemaElementDataControl);
			// 
			// schemaNavigationControl
			// 
			resources.ApplyResources(this.schemaNavigationControl, "schemaNavigationControl");
			this.schemaNavigationControl.Name = "schemaNavigationControl";
			this.schemaNavigationControl.Schema = null;
			this.schemaNavigationControl.SelectGroup += new dataMagus.Forms.Controls.SchemaNavigationControl.SelectGroupHandler(this.SchemaNavigationControlSelectGroup);
			this.schemaNavigationControl.SelectElement += new dataMagus.Forms.Controls.SchemaNavigationControl.SelectElementHandler(this.SchemaNavigationControlSelectElement);
			// 
			// designerSchemaControl
			// 
			resources.ApplyResources(this.designerSchemaControl, "designerSchemaControl");
			this.designerSchemaControl.BackColor = System.Drawing.Color.Ivory;
			this.designerSchemaControl.Name = "designerSchemaControl";
			this.designerSchemaControl.Schema = null;
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// saveFileDialog
			// 
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// saveImageDialog
			// 
			resources.ApplyResources(this.saveImageDialog, "saveImageDialog");
			// 
			// donateToolStripMenuItem
			// 
			resources.ApplyResources(this.donateToolStripMenuItem, "donateToolStripMenuItem");
			this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
			this.donateToolStripMenuItem.Click += new System.EventHandler(this.DonateToolStripMenuItemClick);
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.mainMenu);
			this.Name = "MainForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region Fields
		
		private System.Windows.Forms.ToolStripMenuItem donateToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveImageDialog;
		private System.Windows.Forms.ToolStripMenuItem createImageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem websiteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel currentOpenFilePathStatusLabel;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ToolStripMenuItem resetAllDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resetInteractionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resetChangedDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
		private System.Windows.Forms.ToolStripComboBox schemaComboBox;
		private dataMagus.Forms.Controls.SchemaNavigationControl schemaNavigationControl;
		private dataMagus.Forms.Controls.SchemaElementDataControl schemaElementDataControl;
		private System.Windows.Forms.MenuStrip mainMenu;
		private dataMagus.Forms.Controls.SchemaControl designerSchemaControl;
		private System.Windows.Forms.ToolStripComboBox notationComboBox;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem generateToolStripMenuItem;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		
		#endregion
		
		#region Private Structs
		
		/// <summary>
		/// Pairs a display name with a plug-in type. Being a value type, each array slot starts
		/// with a null Name and a null Type until it is filled.
		/// </summary>
		private struct PlugInData
		{
			public string Name;
			public Type Type;
		}
		
		#endregion
	}
}
