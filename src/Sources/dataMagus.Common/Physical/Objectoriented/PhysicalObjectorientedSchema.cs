/*
 * Turns the logical schema into classes with typed properties and into associations. Generate
 * rebuilds both lists on every call and passes each fresh item through PhysicalItemContainer.Find
 * under a kind prefix plus the logical name, so an item the user edited and stored replaces the
 * fresh one. Associations are built after all classes because they take their end names from the
 * class map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using dataMagus.Common.Logical;

namespace dataMagus.Common.Physical.Objectoriented
{
	public class PhysicalObjectorientedSchema : IPhysicalSchema
	{
		/// <summary>
		/// Indexed by DataType: Integer (1) gives "int" and Date (4) gives "DateTime".
		/// </summary>
		private static readonly string[] _dataTypes = { "string", "int", "decimal", "bool", "DateTime" };
		
		public Type NotationType { get; set; }
		public List<Class> Classes { get; } = new List<Class>();
		public List<Association> Associations { get; } = new List<Association>();
		
		public Dictionary<string, IList> GetGroups()
		{
			return new Dictionary<string, IList> { { "Classes", Classes }, { "Associations", Associations } };
		}
		
		public void Generate(LogicalSchema logical, PhysicalItemContainer data, IUserInteraction interaction)
		{
			Classes.Clear();
			Associations.Clear();
			Dictionary<string, Class> classes = new Dictionary<string, Class>();
			
			foreach(Entity entity in logical.Entities)
			{
				Class generated = new Class { Name = entity.Name };
				foreach(EntityAttribute attribute in entity.Attributes)
				{
					generated.Properties.Add(new Property { Name = attribute.Name, DataType = _dataTypes[(int)attribute.DataType] });
				}
				// For example, entity Customer gets key "C:Customer".
				classes[entity.Name] = (Class)data.Find(this, "C:" + entity.Name, generated);
				Classes.Add(classes[entity.Name]);
			}
			
			foreach(Relationship relationship in logical.Relationships)
			{
				// A relationship naming an entity that doesn't exist yields no association.
				if(!classes.ContainsKey(relationship.From) || !classes.ContainsKey(relationship.To))
					continue;
				
				// End names come from the kept classes, which differ from the entity names if a
				// stored class was renamed.
				Association generated = new Association { Name = relationship.Name, From = classes[relationship.From].Name, FromCardinality = relationship.FromCardinality, To = classes[relationship.To].Name, ToCardinality = relationship.ToCardinality };
				Associations.Add((Association)data.Find(this, "A:" + relationship.Name, generated));
			}
		}
	}
	
	public class Class : PhysicalItem, IElement
	{
		public List<Property> Properties { get; set; } = new List<Property>();
	}
	
	public class Property
	{
		public string Name { get; set; }
		public string DataType { get; set; }
		
		public override string ToString()
		{
			return Name;
		}
	}
	
	public class Association : PhysicalItem, IConnection
	{
		public string From { get; set; }
		public Cardinality FromCardinality { get; set; }
		public string To { get; set; }
		public Cardinality ToCardinality { get; set; }
	}
}
