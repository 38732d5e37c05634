/*
 * Loads plug-ins from the .dll files directly in a directory, making one instance of each public
 * concrete class assignable to T; subdirectories aren't searched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace dataMagus.Common.PlugIn
{
	public static class PlugInLoader
	{
		public static List<T> Load<T>(string directory)
		{
			List<T> plugIns = new List<T>();
			
			foreach(string file in Directory.GetFiles(directory, "*.dll"))
			{
				Type[] types;
				try
				{
					types = Assembly.Load(AssemblyName.GetAssemblyName(file)).GetExportedTypes();
				}
				catch(Exception)
				{
					continue; // No loadable .NET assembly.
				}
				
				foreach(Type type in types)
				{
					// Activator needs a public parameterless constructor; several matching classes
					// in one assembly each give an instance.
					if(type.IsClass && !type.IsAbstract && typeof(T).IsAssignableFrom(type))
						plugIns.Add((T)Activator.CreateInstance(type));
				}
			}
			return plugIns;
		}
	}
}
