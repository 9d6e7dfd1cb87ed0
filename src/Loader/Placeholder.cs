/*
 * Declares an empty public class with no members or behaviour.
 */
namespace Loader
{
    public class Placeholder
    {
    }
}
