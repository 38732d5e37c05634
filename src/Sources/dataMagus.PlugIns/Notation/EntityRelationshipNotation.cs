/*
 * Entity-relationship notation for logical schemas: an entity box lists its attributes, with key
 * attributes marked "# ", and each relationship end is labelled "1" for One and "n" for Many.
 */
using System;
using System.Collections.Generic;
using dataMagus.Common;
using dataMagus.Common.Logical;

namespace dataMagus.PlugIns.Notation
{
	public class EntityRelationshipNotation : BoxNotation
	{
		public override string Name
		{
			get { return "Entity-Relationship"; }
		}
		
		public override Type SchemaType
		{
			get { return typeof(ILogicalSchema); }
		}
		
		protected override List<string> GetItems(IElement element)
		{
			// The element is cast, so only Entity elements may be passed.
			return ((Entity)element).Attributes.ConvertAll(a => (a.Key ? "# " : string.Empty) + a.Name);
		}
		
		protected override string GetEndLabel(IConnection connection, bool fromEnd)
		{
			Relationship relationship = (Relationship)connection;
			return (Cardinality.One == (fromEnd ? relationship.FromCardinality : relationship.ToCardinality)) ? "1" : "n";
		}
	}
}
