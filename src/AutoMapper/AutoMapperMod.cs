/*
 * Declares a static Mapper whose calls map nothing. FindTypeMapFor, both CreateMap overloads and
 * Map throw NotImplementedException whatever their arguments. Reset returns without doing
 * anything, and TypeMap is an empty class with only a parameterless constructor. A caller that
 * reaches any of the throwing methods gets the exception instead of a type map, a mapping
 * expression or a mapped object.
 */
using System;

namespace AutoMapper
{
    public class TypeMap
    {
        public TypeMap()
        {

        }
    }

    public static class Mapper
    {
        public static TypeMap FindTypeMapFor<TSource, TDestination>()
        {
            throw new NotImplementedException("This functionality is not yet implemented for .Net core!!");
        }

        public static IMappingExpression<TSource, TDestination> CreateMap<TSource, TDestination>()
        {
            throw new NotImplementedException("This functionality is not yet implemented for .Net core!!");
        }

        public static IMappingExpression CreateMap(Type sourceType, Type destinationType)
        {
            throw new NotImplementedException("This functionality is not yet implemented for .Net core!!");
        }

        public static void Reset()
        {

        }

        public static object Map(object source, Type sourceType, Type destinationType)
        {
            throw new NotImplementedException("This functionality is not yet implemented for .Net core!!");
        }
    }
}
