/*
 * Declares a public class whose only member is an empty parameterless constructor.
 */
namespace Tizen.TV.Halo
{
    public class UtilLog
    {
        public UtilLog()
        {
        }
    }
}
