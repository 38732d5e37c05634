/*
 * Contracts shared by schemas, their elements and connections, and by the user prompt that
 * physical generation uses when it needs a decision.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace dataMagus.Common
{
	public interface ISchema
	{
		Type NotationType { get; set; }
		
		/// <summary>
		/// Maps a group caption to the live list of that group's elements.
		/// </summary>
		Dictionary<string, IList> GetGroups();
	}
	
	public interface IElement
	{
		string Name { get; set; }
	}
	
	public interface IConnection : IElement
	{
		/// <summary>
		/// From and To refer to elements by their Name.
		/// </summary>
		string From { get; }
		string To { get; }
	}
	
	public interface IUserInteraction
	{
		string Ask(string question, string[] options);
	}
}
