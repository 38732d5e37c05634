/*
 * Keeps the code generator plug-ins loaded from a directory and selects them by interface.
 */
using System;
using System.Collections.Generic;

namespace dataMagus.Common.PlugIn.Generator
{
	public class GeneratorManager
	{
		private static GeneratorManager _instance = new GeneratorManager();
		private List<IGenerator> _plugIns = new List<IGenerator>();
		
		public static GeneratorManager Instance
		{
			get
			{
				return _instance;
			}
		}
		
		public void LoadPlugIns(string directory)
		{
			_plugIns = PlugInLoader.Load<IGenerator>(directory);
		}
		
		public List<IGenerator> FindGenerators(Type generatorType)
		{
			// Returns every loaded generator that implements generatorType; for example,
			// typeof(IRelationalGenerator) picks SqlGenerator, and no match gives an empty list.
			return _plugIns.FindAll(g => generatorType.IsInstanceOfType(g));
		}
	}
}
