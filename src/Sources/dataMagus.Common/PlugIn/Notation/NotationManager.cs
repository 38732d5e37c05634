/*
 * Keeps the notation plug-ins loaded from a directory and finds the ones suited to a schema type.
 */
using System;
using System.Collections.Generic;

namespace dataMagus.Common.PlugIn.Notation
{
	public class NotationManager
	{
		private static NotationManager _instance = new NotationManager();
		private List<INotation> _plugIns = new List<INotation>();
		
		public static NotationManager Instance
		{
			get
			{
				return _instance;
			}
		}
		
		public int CountLoadedPlugIns
		{
			get
			{
				return _plugIns.Count;
			}
		}
		
		public void LoadPlugIns(string directory)
		{
			_plugIns = PlugInLoader.Load<INotation>(directory);
		}
		
		public List<INotation> FindInterfaceTypeForSchema(Type schemaType)
		{
			// A notation matches when its SchemaType is the given type or one of its bases or
			// interfaces, so LogicalSchema matches a notation declaring ILogicalSchema.
			return _plugIns.FindAll(n => n.SchemaType.IsAssignableFrom(schemaType));
		}
	}
}
