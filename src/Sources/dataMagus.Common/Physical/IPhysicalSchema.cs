/*
 * A physical schema rebuilds itself from a logical schema, reusing stored items and answers held
 * in the container.
 */
using dataMagus.Common.Logical;

namespace dataMagus.Common.Physical
{
	public interface IPhysicalSchema : ISchema
	{
		void Generate(LogicalSchema logical, PhysicalItemContainer data, IUserInteraction interaction);
	}
}
