using System;
namespace Tizen.TV.Halo
{
    internal class SpotLightAnimation : Animation
    {
        /// <summary>
        /// Animation information.
        /// </summary>
        internal class Attributes
        {
            /// <summary>
            /// Animation duration.
            /// </summary>
            public int duration;
            /// <summary>
            /// Animation repeated count.
            /// </summary>
            public int repeatCount;
        }

        public const float RADIUS = 108f;
        public const float IMAGE_SIZE = 500f;
        public const float BASE_HEIGHT = 250f;
        /// <summary>
        /// The ballon moving angle.
        /// </summary>
        public const float ANGLE = 270f;

        private EventHandler<StopEventArgs> stoppedEventHandler;
        private EventHandler<FrameUpdateEventArgs> tickEventHandler;

        /// <summary>
        /// Constructor of SpotLightAnimation.
        /// </summary>
        /// <param name="attr">Animation's attribute</param>
        public SpotLightAnimation(Attributes attr) : base(attr.duration)
        {
            this.LoopCount = attr.repeatCount;
            this.StoppedEvent += new EventHandler<StopEventArgs>(this.aniSpotAnimationStopped);
            this.FrameUpdateEvent += new EventHandler<FrameUpdateEventArgs>(this.aniSpotNewFrameAnimation);
        }

        /// <summary>
        /// The spot animation object.
        /// </summary>
        private Content spotLight = null;
        /// <summary>
        /// The spot circle X point.
        /// </summary>
        private float pivotX = 0f;
        /// <summary>
        /// The spot circle pivotY point.
        /// </summary>
        private float pivotY = 0f;
        /// <summary>
        /// The spot circle's radius.
        /// </summary>
        private float circleRadius = 0f;
        /// <summary>
        /// The spot circle's size.
        /// </summary>
        private int imageSize = 0;

        /// <summary>
        /// Set spot animation content and the view of parent.
        /// </summary>
        /// <param name="parent">The parent content</param>
        /// <param name="child">The child content</param>
        public void SetAnimationViews(View parent, Content child)
        {
            if (parent == null || child == null)
            {
                return;
            }
            spotLight = child;
            float w = parent.Size.W;
            float h = parent.Size.H;
            float len = w < h ? w : h;

            pivotX = calculatePivotX(w);
            pivotY = calculatePivotY(h);
            circleRadius = calculateRadius(len);
            imageSize = calculateImageSize(len);
            spotLight.Size = new Size(imageSize, imageSize);

            float angle = ANGLE;
            updatePosition(angle);
        }

        /// <summary>
        /// Play spot light animation. The animation progress is traced by 
        /// this method. Every time animation is updated,
        /// the new position of spot light is calculated and set.
        /// </summary>
        public override void Play()
        {
            if (spotLight != null)
            {
                spotLight.Show();
                base.Play();
            }
        }

        /// <summary>
        /// Spot animation stop method.
        /// </summary>
        /// <param name="endAction">After animation is stopped, Animation stop action needed. It can be Animation.EndAction.Discard , Animation.EndAction.End, Animation.EndAction.Cancel</param>
        public override void Stop(EndAction endAction = EndAction.Cancel)
        {
            if (spotLight != null)
            {
                spotLight.Hide();
                base.Stop(endAction);
            }
        }

        private void aniSpotAnimationStopped(object sender, StopEventArgs e)
        {
        }

        private void aniSpotNewFrameAnimation(object sender, FrameUpdateEventArgs e)
        {
            float currentAngle = (float)(e.Time * 360) / (float)Duration;
            currentAngle = ANGLE - currentAngle;
            if (currentAngle < 0)
            {
                currentAngle += 360;
            }

            updatePosition(currentAngle);
        }

        private float calculatePivotX(float w)
        {
            return w * 0.233707f;
        }
        private float calculatePivotY(float h)
        {
            return h * 0.233333f;
        }
        private float calculateRadius(float len)
        {
            return RADIUS * len / BASE_HEIGHT;
        }
        private int calculateImageSize(float len)
        {
            return (int)(IMAGE_SIZE * len / BASE_HEIGHT);
        }
        private void updatePosition(float angle)
        {
            float x = (float)(pivotX + circleRadius * Math.Cos(angle * Math.PI / 180) - 0.5 * imageSize);
            float y = (float)(pivotY + circleRadius * Math.Sin(angle * Math.PI / 180) - 0.5 * imageSize);
            if (spotLight != null)
            {
                spotLight.X = (int)x;
                spotLight.Y = (int)y;
            }
        }
    }
}
