/*
 * Panel that lays out and paints a schema in its notation. Rebuild disposes the old child
 * controls, adds one ElementControl sized by MeasureElement for each element that isn't a
 * connection, and arranges them in rows. Connections are painted on the panel itself, which finds
 * their end controls by element name. Refresh always rebuilds, and nothing is drawn until
 * ChangedNotation has created a notation from Schema.NotationType.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using dataMagus.Common;
using dataMagus.Common.PlugIn.Notation;

namespace dataMagus.Forms.Controls
{
	/// <summary>The designer: an ElementControl for every element, laid out in a square of rows, and the connections painted between them.</summary>
	public class SchemaControl : Panel
	{
		/// <summary>
		/// Gap in pixels between elements and from the top-left corner.
		/// </summary>
		private const int Spacing = 100;
		private INotation _notation;
		
		public SchemaControl()
		{
			AutoScroll = true;
			DoubleBuffered = true;
		}
		
		public ISchema Schema { get; set; }
		
		public void ChangedNotation()
		{
			_notation = null;
			if((null != Schema) && (null != Schema.NotationType))
				_notation = (INotation)Activator.CreateInstance(Schema.NotationType);
			Refresh();
		}
		
		public void ResetApplicationOptions()
		{
			Rebuild();
		}
		
		public override void Refresh()
		{
			Rebuild();
			base.Refresh();
		}
		
		public ElementControl FindControl(IElement element)
		{
			foreach(ElementControl control in Controls)
			{
				if(element == control.Element)
					return control;
			}
			return null;
		}
		
		public void DrawSchema(Graphics g)
		{
			g.Clear(BackColor);
			// AutoScrollPosition is negative when scrolled, so offsetting by its negation gives
			// whole-picture coordinates: scrolled 200 to the right, a control at client X 100 is
			// drawn at 300.
			Point origin = AutoScrollPosition;
			// Connections are drawn first so that the boxes cover the line ends.
			DrawConnections(g, -origin.X, -origin.Y);
			
			foreach(ElementControl control in Controls)
			{
				Rectangle bounds = control.Bounds;
				bounds.Offset(-origin.X, -origin.Y);
				_notation.DrawElement(g, control.Element, bounds);
			}
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Child controls paint over the panel, so the lines appear to end at the box edges.
			DrawConnections(e.Graphics, 0, 0);
		}
		
		private void Rebuild()
		{
			while(0 != Controls.Count)
			{
				// Disposing a child removes it from Controls, so the loop ends once all are gone.
				Controls[0].Dispose();
			}
			
			if((null != Schema) && (null != _notation))
			{
				using(Graphics g = CreateGraphics())
				{
					foreach(IList group in Schema.GetGroups().Values)
					{
						foreach(IElement element in group)
						{
							// Connections become lines, not controls.
							if(element is IConnection)
								continue;
							
							ElementControl control = new ElementControl(element, _notation);
							control.Size = _notation.MeasureElement(g, element);
							Controls.Add(control);
						}
					}
				}
			}
			LayoutElements();
			Invalidate();
		}
		
		private void LayoutElements()
		{
			int x = Spacing;
			int y = Spacing;
			int rowHeight = 0;
			// Columns per row is the ceiling of the square root: 5 elements give 3 columns, in
			// rows of 3 and 2; no elements give 0 and the loop doesn't run.
			int columns = (int)Math.Ceiling(Math.Sqrt(Controls.Count));
			int column = 0;
			
			foreach(ElementControl control in Controls)
			{
				// The first element past the last column starts a new row, counts as column 1 and
				// drops below the tallest element of the row above.
				if(columns == column++)
				{
					column = 1;
					x = Spacing;
					y += rowHeight + Spacing;
					rowHeight = 0;
				}
				control.Location = new Point(x + AutoScrollPosition.X, y + AutoScrollPosition.Y);
				x += control.Width + Spacing;
				rowHeight = Math.Max(rowHeight, control.Height);
			}
		}
		
		private void DrawConnections(Graphics g, int dx, int dy)
		{
			if((null == Schema) || (null == _notation))
				return;
			
			foreach(IList group in Schema.GetGroups().Values)
			{
				foreach(IElement element in group)
				{
					IConnection connection = element as IConnection;
					ElementControl from = (null == connection) ? null : FindControl(connection.From);
					ElementControl to = (null == connection) ? null : FindControl(connection.To);
					
					if((null != from) && (null != to))
					{
						Rectangle fromBounds = from.Bounds;
						Rectangle toBounds = to.Bounds;
						fromBounds.Offset(dx, dy);
						toBounds.Offset(dx, dy);
						_notation.DrawConnection(g, connection, fromBounds, toBounds);
					}
				}
			}
		}
		
		private ElementControl FindControl(string name)
		{
			foreach(ElementControl control in Controls)
			{
				// Elements are matched by name, so with duplicate names the first control wins.
				if(name == control.Element.Name)
					return control;
			}
			return null;
		}
	}
}
