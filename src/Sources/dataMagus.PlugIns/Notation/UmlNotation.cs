/*
 * UML notation for object-oriented physical schemas: a class box lists its properties as "+ Name :
 * type", as in "+ Age : int", and association ends are labelled "1" for One and "*" for Many.
 */
using System;
using System.Collections.Generic;
using dataMagus.Common;
using dataMagus.Common.Logical;
using dataMagus.Common.Physical.Objectoriented;

namespace dataMagus.PlugIns.Notation
{
	public class UmlNotation : BoxNotation
	{
		public override string Name
		{
			get { return "UML"; }
		}
		
		public override Type SchemaType
		{
			get { return typeof(PhysicalObjectorientedSchema); }
		}
		
		protected override List<string> GetItems(IElement element)
		{
			return ((Class)element).Properties.ConvertAll(p => "+ " + p.Name + " : " + p.DataType);
		}
		
		protected override string GetEndLabel(IConnection connection, bool fromEnd)
		{
			Association association = (Association)connection;
			// fromEnd chooses which end's cardinality is read.
			return (Cardinality.One == (fromEnd ? association.FromCardinality : association.ToCardinality)) ? "1" : "*";
		}
	}
}
