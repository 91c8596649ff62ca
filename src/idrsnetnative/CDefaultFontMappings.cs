/*
 * Declares an empty public class with no members or behaviour.
 */
namespace IDRSNET
{
    public class CDefaultFontMappings
    {
    }
}
