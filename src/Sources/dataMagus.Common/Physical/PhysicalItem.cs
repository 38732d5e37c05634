/*
 * Base of every generated physical item; Schema and Key identify it when stored edits are matched.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using dataMagus.Common.Physical.Objectoriented;
using dataMagus.Common.Physical.Relational;

namespace dataMagus.Common.Physical
{
	/// <summary>
	/// Lets the XML serializer handle these subclasses inside a list of PhysicalItem.
	/// </summary>
	[XmlInclude(typeof(Table)), XmlInclude(typeof(ForeignKey)), XmlInclude(typeof(Class)), XmlInclude(typeof(Association))]
	public abstract class PhysicalItem
	{
		public string Name { get; set; }
		[Browsable(false)]
		public string Schema { get; set; }
		[Browsable(false)]
		public string Key { get; set; }
	}
}
