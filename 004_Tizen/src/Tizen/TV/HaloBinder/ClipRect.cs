/*
 * Mutable holder for a clip area stored as a Vector4<float>, with an implicit conversion so a
 * Vector4<float> can be used wherever a ClipRect is expected.
 */
namespace Tizen.TV.HaloBinder
{
    public class ClipRect
    {
        private Vector4<float> clipInfo;

        public ClipRect(Vector4<float> value)
        {
            this.ClipInfo = value;
        }

        public Vector4<float> ClipInfo
        {
            get { return clipInfo;}
            set { clipInfo = value; }
        }
		public static implicit operator ClipRect(Vector4<float> clipInfo){
			return new ClipRect (clipInfo);
		}
    }
}
