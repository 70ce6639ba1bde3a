/*
 * Holds the shared float tolerance used for near-zero and equality comparisons.
 */
namespace Tizen.TV.NUI
{
    static class Constants
    {
        public const float EPSILON = 0.000001f;
    }
}
