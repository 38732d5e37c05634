/*
 * Writes the shared data container to an XML file and reads one back; loading builds a separate
 * container and then moves its schema and physical data into the shared instance.
 */
using System.IO;
using System.Xml.Serialization;

namespace dataMagus.Data
{
	public class DataContainerSerializer
	{
		private XmlSerializer _serializer = new XmlSerializer(typeof(DataContainer));
		
		public void Save(DataContainer container, string path)
		{
			// File.Create overwrites an existing file at the path.
			using(FileStream stream = File.Create(path))
			{
				_serializer.Serialize(stream, container);
			}
		}
		
		public void Load(string path)
		{
			DataContainer container;
			using(FileStream stream = File.OpenRead(path))
			{
				// LogicalSchema.NotationType is XmlIgnore, so a loaded schema comes back with no
				// notation set.
				container = (DataContainer)_serializer.Deserialize(stream);
			}
			DataContainer.Instance.Exchange(container.LogicalSchema, container.PhysicalData);
		}
	}
}
