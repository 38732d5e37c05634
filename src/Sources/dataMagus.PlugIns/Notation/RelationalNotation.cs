/*
 * Table notation for relational physical schemas: each column is shown as its name and type, with
 * primary-key columns prefixed "PK ", as in "PK Id INTEGER"; foreign keys get no end labels.
 */
using System;
using System.Collections.Generic;
using dataMagus.Common;
using dataMagus.Common.Physical.Relational;

namespace dataMagus.PlugIns.Notation
{
	public class RelationalNotation : BoxNotation
	{
		public override string Name
		{
			get { return "Table"; }
		}
		
		public override Type SchemaType
		{
			get { return typeof(PhysicalRelationalSchema); }
		}
		
		protected override List<string> GetItems(IElement element)
		{
			return ((Table)element).Columns.ConvertAll(c => (c.PrimaryKey ? "PK " : string.Empty) + c.Name + " " + c.DataType);
		}
		
		protected override string GetEndLabel(IConnection connection, bool fromEnd)
		{
			return string.Empty;
		}
	}
}
