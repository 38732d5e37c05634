/*
 * Holds the physical schema plug-ins found in a directory as one shared list and runs a chosen one
 * against the shared data container. The same schema instance is reused for each generation, so
 * its item lists are rebuilt in place and then returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using dataMagus.Common.PlugIn;
using dataMagus.Data;

namespace dataMagus.Common.Physical
{
	public class PhysicalSchemaManager
	{
		private static PhysicalSchemaManager _instance = new PhysicalSchemaManager();
		private List<IPhysicalSchema> _schemas = new List<IPhysicalSchema>();
		
		public static PhysicalSchemaManager Instance
		{
			get
			{
				return _instance;
			}
		}
		
		public int CountLoadedSchemas
		{
			get
			{
				return _schemas.Count;
			}
		}
		
		public void LoadSchemas(string directory)
		{
			// Replaces any schemas loaded before.
			_schemas = PlugInLoader.Load<IPhysicalSchema>(directory);
		}
		
		public IEnumerator GetLoadedSchemas()
		{
			return _schemas.GetEnumerator();
		}
		
		public IPhysicalSchema Generate(Type schemaType, IUserInteraction interaction)
		{
			// Matches the exact runtime type, not subclasses; the type must be one of the loaded
			// schemas.
			IPhysicalSchema schema = _schemas.Find(s => schemaType == s.GetType());
			schema.Generate(DataContainer.Instance.LogicalSchema, DataContainer.Instance.PhysicalData, interaction);
			return schema;
		}
	}
}
