/*
 * Generators turn a schema into source text; the empty sub-interfaces mark which schema kind each
 * one accepts.
 */
namespace dataMagus.Common.PlugIn.Generator
{
	public interface IGenerator
	{
		string Name { get; }
		
		string Generate(ISchema schema);
	}
	
	public interface IRelationalGenerator : IGenerator
	{
	}
	
	public interface IObjectorientedGenerator : IGenerator
	{
	}
}
