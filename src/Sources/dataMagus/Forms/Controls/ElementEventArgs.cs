/*
 * Event data carrying the selected element as a plain object.
 */
using System;

namespace dataMagus.Forms.Controls
{
	public class ElementEventArgs : EventArgs
	{
		public ElementEventArgs(object element)
		{
			Element = element;
		}
		
		public object Element { get; private set; }
	}
}
