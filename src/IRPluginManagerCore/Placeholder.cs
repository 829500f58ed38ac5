/*
 * Declares an empty internal class that has no members.
 */
namespace IRPluginManagerCore
{
    class Placeholder
    {
    
    }
}
