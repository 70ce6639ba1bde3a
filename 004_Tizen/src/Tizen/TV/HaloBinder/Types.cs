/*
 * Mutable value structs with public fields: UaRect holds four ints, and SPAniAttr holds from/to
 * float coordinates, an int type code and a float duration.
 */
namespace Tizen.TV.HaloBinder
{
    public struct UaRect
    {
        public int x;
        public int y;
        public int w;
        public int h;
    };

    public struct SPAniAttr
    {
        public float FromX;
        public float FromY;
        public float ToX;
        public float ToY;
        public int AnimationType;
        public float Duration;

    }
}
