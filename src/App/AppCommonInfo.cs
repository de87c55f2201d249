/*
 * Declares an empty class with no fields or members beyond a public parameterless constructor.
 */
namespace Mibooks.App
{
    public class AppCommonInfo
    {
        public AppCommonInfo()
        {
        }
    }
}
