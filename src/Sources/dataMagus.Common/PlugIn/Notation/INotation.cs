/*
 * A notation measures and draws elements and draws connections between element rectangles;
 * SchemaType decides which schemas it suits.
 */
using System;
using System.Drawing;

namespace dataMagus.Common.PlugIn.Notation
{
	public interface INotation
	{
		string Name { get; }
		Type SchemaType { get; }
		
		Size MeasureElement(Graphics g, IElement element);
		void DrawElement(Graphics g, IElement element, Rectangle bounds);
		void DrawConnection(Graphics g, IConnection connection, Rectangle from, Rectangle to);
	}
}
