/*
 * Turns the logical schema into tables and foreign keys. Each entity becomes a table whose key
 * attributes are non-null primary-key columns. Each relationship copies the referenced table's
 * primary key into the holding table, or, for many-to-many, into a new link table. Every item
 * passes through PhysicalItemContainer.Find under a prefixed key, so a stored edited item wins
 * over the fresh one, and a one-to-one relationship asks the user which side holds the key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using dataMagus.Common.Logical;

namespace dataMagus.Common.Physical.Relational
{
	public class PhysicalRelationalSchema : IPhysicalSchema
	{
		/// <summary>
		/// Indexed by DataType: String (0) gives VARCHAR(255) and Boolean (3) gives BOOLEAN.
		/// </summary>
		private static readonly string[] _dataTypes = { "VARCHAR(255)", "INTEGER", "DECIMAL(18,2)", "BOOLEAN", "DATE" };
		
		public Type NotationType { get; set; }
		public List<Table> Tables { get; } = new List<Table>();
		public List<ForeignKey> ForeignKeys { get; } = new List<ForeignKey>();
		
		public Dictionary<string, IList> GetGroups()
		{
			return new Dictionary<string, IList> { { "Tables", Tables }, { "Foreign keys", ForeignKeys } };
		}
		
		public void Generate(LogicalSchema logical, PhysicalItemContainer data, IUserInteraction interaction)
		{
			Tables.Clear();
			ForeignKeys.Clear();
			// generated holds the fresh tables and tables holds the kept ones; foreign-key columns
			// go only into fresh tables, so a stored table stays as it was kept.
			Dictionary<string, Table> generated = new Dictionary<string, Table>();
			Dictionary<string, Table> tables = new Dictionary<string, Table>();
			
			foreach(Entity entity in logical.Entities)
			{
				Table table = new Table { Name = entity.Name };
				foreach(EntityAttribute attribute in entity.Attributes)
				{
					table.Columns.Add(new Column { Name = attribute.Name, DataType = _dataTypes[(int)attribute.DataType], PrimaryKey = attribute.Key, Nullable = !attribute.Key });
				}
				generated[entity.Name] = table;
				tables[entity.Name] = (Table)data.Find(this, "T:" + entity.Name, table);
				Tables.Add(tables[entity.Name]);
			}
			
			foreach(Relationship relationship in logical.Relationships)
			{
				if(!tables.ContainsKey(relationship.From) || !tables.ContainsKey(relationship.To))
					continue;
				
				string key = "F:" + relationship.Name;
				// For example, Student Many to Course Many in relationship Enrols makes table
				// Student_Course (key "T:Student_Course") with foreign keys FK_Enrols_Student and
				// FK_Enrols_Course, whose copied columns form its primary key.
				if((Cardinality.Many == relationship.FromCardinality) && (Cardinality.Many == relationship.ToCardinality))
				{
					string name = relationship.From + "_" + relationship.To;
					Table link = new Table { Name = name };
					Table table = (Table)data.Find(this, "T:" + name, link);
					Tables.Add(table);
					AddForeignKey(data, key + ":" + relationship.From, "FK_" + relationship.Name + "_" + relationship.From, link, table, tables[relationship.From], true);
					AddForeignKey(data, key + ":" + relationship.To, "FK_" + relationship.Name + "_" + relationship.To, link, table, tables[relationship.To], true);
					continue;
				}
				
				// The key goes on the many side: Customer One to Order Many makes Order the holder
				// and Customer the referenced table.
				string holder = relationship.To;
				if(Cardinality.One == relationship.ToCardinality)
				{
					holder = relationship.From;
					if(Cardinality.One == relationship.FromCardinality)
					{
						string question = string.Format("Which table gets the foreign key of the one to one relationship {0}?", relationship.Name);
						holder = data.Ask(this, interaction, question, new string[] { relationship.From, relationship.To });
					}
				}
				string referenced = (holder == relationship.From) ? relationship.To : relationship.From;
				AddForeignKey(data, key, "FK_" + relationship.Name, generated[holder], tables[holder], tables[referenced], false);
			}
		}
		
		/// <summary>
		/// Copies each primary-key column of referenced into generated as table_column with the
		/// same type, so Customer.Id INTEGER becomes Customer_Id INTEGER; primaryKey makes the
		/// copies non-null key columns, and otherwise they are nullable.
		/// </summary>
		private void AddForeignKey(PhysicalItemContainer data, string key, string name, Table generated, Table holder, Table referenced, bool primaryKey)
		{
			ForeignKey foreignKey = new ForeignKey { Name = name, From = holder.Name, To = referenced.Name };
			
			foreach(Column column in referenced.Columns)
			{
				if(!column.PrimaryKey)
					continue;
				
				string columnName = referenced.Name + "_" + column.Name;
				generated.Columns.Add(new Column { Name = columnName, DataType = column.DataType, PrimaryKey = primaryKey, Nullable = !primaryKey });
				foreignKey.Columns.Add(columnName);
			}
			ForeignKeys.Add((ForeignKey)data.Find(this, key, foreignKey));
		}
	}
	
	public class Table : PhysicalItem, IElement
	{
		public List<Column> Columns { get; set; } = new List<Column>();
	}
	
	public class Column
	{
		public string Name { get; set; }
		public string DataType { get; set; }
		public bool PrimaryKey { get; set; }
		public bool Nullable { get; set; }
		
		public override string ToString()
		{
			return Name;
		}
	}
	
	public class ForeignKey : PhysicalItem, IConnection
	{
		public string From { get; set; }
		public string To { get; set; }
		public List<string> Columns { get; set; } = new List<string>();
	}
}
