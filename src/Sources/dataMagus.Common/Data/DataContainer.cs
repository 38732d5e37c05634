/*
 * Keeps the current logical schema and physical item data in a single process-wide instance;
 * Exchange replaces both together, and that is how a loaded file takes effect.
 */
using dataMagus.Common.Logical;
using dataMagus.Common.Physical;

namespace dataMagus.Data
{
	public class DataContainer
	{
		private static DataContainer _instance = new DataContainer();
		
		public static DataContainer Instance
		{
			get
			{
				return _instance;
			}
		}
		
		public LogicalSchema LogicalSchema { get; set; } = new LogicalSchema();
		public PhysicalItemContainer PhysicalData { get; set; } = new PhysicalItemContainer();
		
		/// <summary>
		/// Code holding the old objects keeps them, so callers must read the properties again after
		/// an exchange.
		/// </summary>
		public void Exchange(LogicalSchema logicalSchema, PhysicalItemContainer physicalData)
		{
			LogicalSchema = logicalSchema;
			PhysicalData = physicalData;
		}
	}
}
