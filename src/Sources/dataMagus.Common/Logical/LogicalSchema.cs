/*
 * Defines the logical model the user edits: entities with typed attributes, and named
 * relationships between entities with a cardinality at each end. Physical schemas index their
 * type-name tables by the DataType value, so the enum's member order is part of the contract.
 * Relationships refer to entities only by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace dataMagus.Common.Logical
{
	public interface ILogicalSchema : ISchema
	{
	}
	
	/// <summary>
	/// The order String, Integer, Decimal, Boolean, Date matches the type-name arrays in both
	/// physical schemas.
	/// </summary>
	public enum DataType { String, Integer, Decimal, Boolean, Date }
	
	public enum Cardinality { One, Many }
	
	public class LogicalSchema : ILogicalSchema
	{
		/// <summary>
		/// Kept out of the XML file.
		/// </summary>
		[XmlIgnore]
		public Type NotationType { get; set; }
		public List<Entity> Entities { get; set; } = new List<Entity>();
		public List<Relationship> Relationships { get; set; } = new List<Relationship>();
		
		public Dictionary<string, IList> GetGroups()
		{
			// The lists themselves are returned, not copies, so adding to a group adds to the
			// schema.
			return new Dictionary<string, IList> { { "Entities", Entities }, { "Relationships", Relationships } };
		}
	}
	
	public class Entity : IElement
	{
		public string Name { get; set; }
		public List<EntityAttribute> Attributes { get; set; } = new List<EntityAttribute>();
	}
	
	public class EntityAttribute
	{
		public string Name { get; set; }
		public DataType DataType { get; set; }
		public bool Key { get; set; }
		
		public override string ToString()
		{
			return Name;
		}
	}
	
	public class Relationship : IConnection
	{
		public string Name { get; set; }
		/// <summary>
		/// From and To hold entity names; a name with no matching entity makes the physical schemas
		/// skip the relationship.
		/// </summary>
		public string From { get; set; }
		public Cardinality FromCardinality { get; set; }
		public string To { get; set; }
		public Cardinality ToCardinality { get; set; }
	}
}
