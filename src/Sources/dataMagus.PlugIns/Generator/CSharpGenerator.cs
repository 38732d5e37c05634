/*
 * Writes C# source for an object-oriented physical schema: two using lines, then for each class an
 * auto-property per property and one per association end that touches the class.
 */
using System.Text;
using dataMagus.Common;
using dataMagus.Common.Logical;
using dataMagus.Common.PlugIn.Generator;
using dataMagus.Common.Physical.Objectoriented;

namespace dataMagus.PlugIns.Generator
{
	public class CSharpGenerator : IObjectorientedGenerator
	{
		public string Name
		{
			get { return "C#"; }
		}
		
		public string Generate(ISchema schema)
		{
			// Any other schema kind throws InvalidCastException here.
			PhysicalObjectorientedSchema objectoriented = (PhysicalObjectorientedSchema)schema;
			StringBuilder code = new StringBuilder("using System;\nusing System.Collections.Generic;\n");
			
			foreach(Class generated in objectoriented.Classes)
			{
				code.AppendFormat("\npublic class {0}\n{{\n", generated.Name);
				foreach(Property property in generated.Properties)
				{
					code.AppendFormat("\tpublic {0} {1} {{ get; set; }}\n", property.DataType, property.Name);
				}
				// A class at the From end gets a property for the To class with the To
				// cardinality, and the reverse, so an association from a class to itself adds
				// both.
				foreach(Association association in objectoriented.Associations)
				{
					if(generated.Name == association.From)
						AppendAssociation(code, association.To, association.ToCardinality);
					if(generated.Name == association.To)
						AppendAssociation(code, association.From, association.FromCardinality);
				}
				code.Append("}\n");
			}
			return code.ToString();
		}
		
		private static void AppendAssociation(StringBuilder code, string other, Cardinality cardinality)
		{
			// With Many, Order gives "public List<Order> Orders { get; set; }"; with One it gives
			// "public Order Order { get; set; }".
			if(Cardinality.Many == cardinality)
				code.AppendFormat("\tpublic List<{0}> {0}s {{ get; set; }}\n", other);
			else
				code.AppendFormat("\tpublic {0} {0} {{ get; set; }}\n", other);
		}
	}
}
