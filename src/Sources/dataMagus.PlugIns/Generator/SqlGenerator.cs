/*
 * Writes SQL DDL for a relational physical schema: a CREATE TABLE per table first, then an ALTER
 * TABLE per foreign key, so every table exists before a constraint refers to it. Each column is
 * written as its name and type, followed by NOT NULL when it isn't nullable.
 */
using System.Collections.Generic;
using System.Text;
using dataMagus.Common;
using dataMagus.Common.PlugIn.Generator;
using dataMagus.Common.Physical.Relational;

namespace dataMagus.PlugIns.Generator
{
	/// <summary>ANSI SQL: identifiers in double quotes.</summary>
	public class SqlGenerator : IRelationalGenerator
	{
		public string Name
		{
			get { return "SQL"; }
		}
		
		public string Generate(ISchema schema)
		{
			PhysicalRelationalSchema relational = (PhysicalRelationalSchema)schema;
			StringBuilder sql = new StringBuilder();
			
			foreach(Table table in relational.Tables)
			{
				List<string> lines = table.Columns.ConvertAll(c => string.Format("\t\"{0}\" {1}{2}", c.Name, c.DataType, c.Nullable ? string.Empty : " NOT NULL"));
				List<string> keys = PrimaryKey(table);
				
				// A table with no primary-key columns gets no PRIMARY KEY clause.
				if(0 != keys.Count)
					lines.Add(string.Format("\tPRIMARY KEY ({0})", string.Join(", ", keys)));
				sql.AppendFormat("CREATE TABLE \"{0}\" (\n{1}\n);\n\n", table.Name, string.Join(",\n", lines));
			}
			
			foreach(ForeignKey foreignKey in relational.ForeignKeys)
			{
				// The constraint references the target's primary-key columns in column order,
				// which is the order in which the foreign-key columns were copied from them.
				Table referenced = relational.Tables.Find(t => foreignKey.To == t.Name);
				sql.AppendFormat("ALTER TABLE \"{0}\" ADD CONSTRAINT \"{1}\" FOREIGN KEY ({2}) REFERENCES \"{3}\" ({4});\n", foreignKey.From, foreignKey.Name, string.Join(", ", foreignKey.Columns.ConvertAll(c => "\"" + c + "\"")), foreignKey.To, string.Join(", ", PrimaryKey(referenced)));
			}
			return sql.ToString();
		}
		
		private static List<string> PrimaryKey(Table table)
		{
			// Returns the key column names already quoted.
			return table.Columns.FindAll(c => c.PrimaryKey).ConvertAll(c => "\"" + c.Name + "\"");
		}
	}
}
