/*
 * Empty marker interfaces, non-generic and generic by source and destination.
 */
namespace AutoMapper
{
    public interface IMappingExpression
    {
    }

    public interface IMappingExpression<TSource, TDestination>
    {
    }
}
