/*
 * A child control showing one schema element; painting is handed to the notation with the client
 * area as bounds, so the owner sets the control's size and location.
 */
using System.Windows.Forms;
using dataMagus.Common;
using dataMagus.Common.PlugIn.Notation;

namespace dataMagus.Forms.Controls
{
	/// <summary>An element of the schema, painted by the notation.</summary>
	public class ElementControl : Control
	{
		private INotation _notation;
		
		public ElementControl(IElement element, INotation notation)
		{
			Element = element;
			_notation = notation;
			DoubleBuffered = true;
		}
		
		public IElement Element { get; private set; }
		
		protected override void OnPaint(PaintEventArgs e)
		{
			_notation.DrawElement(e.Graphics, Element, ClientRectangle);
		}
	}
}
