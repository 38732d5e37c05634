/*
 * Tree of a schema's groups and elements that also edits logical schemas. Each group node's Tag is
 * the group's live list and each element node's Tag is the element, so Add and Delete change the
 * schema directly and then rebuild the tree. Selecting a top-level node raises SelectGroup, and
 * selecting any other node raises SelectElement with that node's element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using dataMagus.Common;
using dataMagus.Common.Logical;

namespace dataMagus.Forms.Controls
{
	/// <summary>The schema as a tree: a node a group, under it a node an element.</summary>
	public class SchemaNavigationControl : TreeView
	{
		public delegate void SelectGroupHandler(object sender, EventArgs e);
		public delegate void SelectElementHandler(object sender, ElementEventArgs e);
		
		public event SelectGroupHandler SelectGroup;
		public event SelectElementHandler SelectElement;
		
		private ISchema _schema;
		private ToolStripMenuItem _add = new ToolStripMenuItem("Add");
		private ToolStripMenuItem _delete = new ToolStripMenuItem("Delete");
		
		public SchemaNavigationControl()
		{
			// Keeps the selected node highlighted when the tree loses focus.
			HideSelection = false;
			ContextMenuStrip = new ContextMenuStrip();
			ContextMenuStrip.Items.AddRange(new ToolStripItem[] { _add, _delete });
			ContextMenuStrip.Opening += ContextMenuOpening;
			_add.Click += AddClick;
			_delete.Click += DeleteClick;
		}
		
		public ISchema Schema
		{
			get
			{
				return _schema;
			}
			set
			{
				_schema = value;
				Rebuild();
			}
		}
		
		public void Rebuild()
		{
			Nodes.Clear();
			if(null == _schema)
				return;
			
			foreach(KeyValuePair<string, IList> group in _schema.GetGroups())
			{
				TreeNode groupNode = Nodes.Add(group.Key);
				groupNode.Tag = group.Value;
				
				foreach(IElement element in group.Value)
				{
					groupNode.Nodes.Add(element.Name).Tag = element;
				}
			}
			ExpandAll();
		}
		
		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			
			if(null == e.Node.Parent)
			{
				if(null != SelectGroup)
					SelectGroup(this, EventArgs.Empty);
			}
			else if(null != SelectElement)
			{
				SelectElement(this, new ElementEventArgs(e.Node.Tag));
			}
		}
		
		private void ContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A right-click doesn't move the TreeView selection, so the node under the cursor is
			// selected here, which also raises the selection events.
			SelectedNode = GetNodeAt(PointToClient(Cursor.Position));
			// The menu opens only for a logical schema and over a node; Add applies to group nodes
			// and Delete to element nodes.
			e.Cancel = !(_schema is ILogicalSchema) || (null == SelectedNode);
			
			if(!e.Cancel)
			{
				_add.Enabled = (null == SelectedNode.Parent);
				_delete.Enabled = (null != SelectedNode.Parent);
			}
		}
		
		private void AddClick(object sender, EventArgs e)
		{
			try
			{
				IList list = (IList)SelectedNode.Tag;
				// The element type comes from the list's generic argument, so List<Entity> gives
				// Entity, and with two entities present the new one is named "Entity3".
				Type itemType = list.GetType().GetGenericArguments()[0];
				IElement element = (IElement)Activator.CreateInstance(itemType);
				element.Name = itemType.Name + (list.Count + 1);
				list.Add(element);
				Rebuild();
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}
		
		private void DeleteClick(object sender, EventArgs e)
		{
			try
			{
				((IList)SelectedNode.Parent.Tag).Remove(SelectedNode.Tag);
				Rebuild();
				// The removed element's node no longer exists after the rebuild, so listeners are
				// told that a group is selected.
				if(null != SelectGroup)
					SelectGroup(this, EventArgs.Empty);
			}
			catch(Exception ex)
			{
				MessageForm.ShowDialog(ex);
			}
		}
	}
}
