/*
 * Shared drawing for box-style notations; subclasses supply the name, the schema type, each
 * element's item lines and each connection's end labels. Measuring and drawing follow one layout:
 * a bold title, a rule, then one line per item at the element font's height, with Padding around
 * them. Fonts and colours are read from ApplicationOptions.Default on every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using dataMagus.Common;
using dataMagus.Common.PlugIn.Notation;

namespace dataMagus.PlugIns.Notation
{
	/// <summary>A box with a title line and a line per item; a connection is a line between the boxes' centres.</summary>
	public abstract class BoxNotation : INotation
	{
		private const int Padding = 4;
		private static readonly StringFormat _centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
		private static readonly StringFormat _above = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far };
		
		public abstract string Name { get; }
		public abstract Type SchemaType { get; }
		
		protected abstract List<string> GetItems(IElement element);
		protected abstract string GetEndLabel(IConnection connection, bool fromEnd);
		
		/// <summary>
		/// Creates a new Font on every access; each caller disposes it.
		/// </summary>
		private Font TitleFont
		{
			get
			{
				return new Font(ApplicationOptions.Default.ElementFont, FontStyle.Bold);
			}
		}
		
		public Size MeasureElement(Graphics g, IElement element)
		{
			Font font = ApplicationOptions.Default.ElementFont;
			List<string> items = GetItems(element);
			SizeF size;
			using(Font title = TitleFont)
			{
				size = g.MeasureString(element.Name ?? string.Empty, title);
			}
			
			foreach(string item in items)
			{
				size.Width = Math.Max(size.Width, g.MeasureString(item, font).Width);
			}
			// The width is the widest of the title and items; the height is one font line per item
			// plus the title, so 3 items at font height 15 give 4 × 15 + 12 = 72.
			return new Size((int)size.Width + 3 * Padding, (items.Count + 1) * font.Height + 3 * Padding);
		}
		
		public void DrawElement(Graphics g, IElement element, Rectangle bounds)
		{
			ApplicationOptions options = ApplicationOptions.Default;
			int lineHeight = options.ElementFont.Height;
			
			using(Brush fill = new SolidBrush(options.ElementColor))
			using(Pen pen = new Pen(options.LineColor))
			using(Font title = TitleFont)
			{
				g.FillRectangle(fill, bounds);
				// Subtracting one from the width and height keeps the right and bottom edges
				// inside the bounds.
				g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
				g.DrawString(element.Name, title, Brushes.Black, bounds.X + Padding, bounds.Y + Padding);
				
				// Items start one line and two paddings below the top, and the rule sits one
				// padding above them.
				int y = bounds.Y + lineHeight + 2 * Padding;
				g.DrawLine(pen, bounds.X, y - Padding, bounds.Right - 1, y - Padding);
				foreach(string item in GetItems(element))
				{
					g.DrawString(item, options.ElementFont, Brushes.Black, bounds.X + Padding, y);
					y += lineHeight;
				}
			}
		}
		
		public void DrawConnection(Graphics g, IConnection connection, Rectangle from, Rectangle to)
		{
			ApplicationOptions options = ApplicationOptions.Default;
			PointF start = new PointF(from.X + from.Width / 2f, from.Y + from.Height / 2f);
			PointF end = new PointF(to.X + to.Width / 2f, to.Y + to.Height / 2f);
			
			using(Pen pen = new Pen(options.LineColor))
			{
				g.DrawLine(pen, start, end);
			}
			// _above puts the bottom of the text at the midpoint, so the name sits just above the
			// line.
			g.DrawString(connection.Name, options.ElementFont, Brushes.Black, new PointF((start.X + end.X) / 2, (start.Y + end.Y) / 2), _above);
			g.DrawString(GetEndLabel(connection, true), options.ElementFont, Brushes.Black, BesideBox(start, end, from), _centred);
			g.DrawString(GetEndLabel(connection, false), options.ElementFont, Brushes.Black, BesideBox(end, start, to), _centred);
		}
		
		/// <summary>The point on the line from centre to other, a little outside the box.</summary>
		private static PointF BesideBox(PointF centre, PointF other, Rectangle box)
		{
			float dx = other.X - centre.X;
			float dy = other.Y - centre.Y;
			// t is the fraction of the centre-to-other vector that reaches the nearer box edge,
			// horizontal or vertical; 12 / length then adds 12 pixels along the line. For a 100 ×
			// 50 box centred at (50, 25) with other at (250, 25), t = 50 / 200 = 0.25, plus 12 /
			// 200 gives 0.31, so the point is (112, 25).
			float t = Math.Min((0 == dx) ? float.MaxValue : box.Width / 2f / Math.Abs(dx), (0 == dy) ? float.MaxValue : box.Height / 2f / Math.Abs(dy));
			float length = (float)Math.Sqrt(dx * dx + dy * dy);
			
			// When both centres are equal there is no direction, so the centre itself is returned.
			if(0 == length)
				return centre;
			
			t += 12 / length;
			return new PointF(centre.X + dx * t, centre.Y + dy * t);
		}
	}
}
