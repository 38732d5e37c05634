/*
 * Stores the physical items the user has changed and the answers given to generation questions,
 * each tagged with the full type name of the schema that made it. Find and Ask let a regenerating
 * schema take stored values over fresh ones, and Reset drops either kind for one schema.
 */
using System.Collections.Generic;

namespace dataMagus.Common.Physical
{
	public class PhysicalItemContainer
	{
		public List<PhysicalItem> Items { get; set; } = new List<PhysicalItem>();
		public List<Interaction> Interactions { get; set; } = new List<Interaction>();
		
		public PhysicalItem Find(IPhysicalSchema schema, string key, PhysicalItem generated)
		{
			string name = schema.GetType().FullName;
			// Matches on schema type name and key together, so the same key under another schema
			// type isn't found.
			PhysicalItem stored = Items.Find(i => (name == i.Schema) && (key == i.Key));
			
			if(null != stored)
				return stored;
			
			// A fresh item isn't stored here; it is only stamped so that a later Change stores it
			// under the right schema and key.
			generated.Schema = name;
			generated.Key = key;
			return generated;
		}
		
		public void Change(PhysicalItem item)
		{
			// Contains compares by reference here, so an item already stored isn't added twice.
			if(!Items.Contains(item))
				Items.Add(item);
		}
		
		public string Ask(IPhysicalSchema schema, IUserInteraction interaction, string question, string[] options)
		{
			string name = schema.GetType().FullName;
			Interaction stored = Interactions.Find(i => (name == i.Schema) && (question == i.Question));
			
			// The user is asked only once per schema type and question; later runs reuse the
			// stored answer.
			if(null == stored)
			{
				stored = new Interaction { Schema = name, Question = question, Answer = interaction.Ask(question, options) };
				Interactions.Add(stored);
			}
			return stored.Answer;
		}
		
		public void Reset(IPhysicalSchema schema, bool changedData, bool interaction)
		{
			string name = schema.GetType().FullName;
			
			if(changedData)
				Items.RemoveAll(i => name == i.Schema);
			if(interaction)
				Interactions.RemoveAll(i => name == i.Schema);
		}
	}
	
	public class Interaction
	{
		public string Schema { get; set; }
		public string Question { get; set; }
		public string Answer { get; set; }
	}
}
