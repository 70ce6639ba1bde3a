using System;
using System.Linq;

namespace Tizen.TV.Halo
{
    /// <summary>
    ///  FrameAnimation struct for UX.
    /// </summary>
    public class FrameAnimation : Animation
    {
        /// <summary>
        /// Frame animation's configure information
        /// </summary>
        public class Attributes : Animation.Attributes
        {
            /// <summary>
            /// Image path array of each frame.
            /// </summary>
            public string[] ImagePathArray;
            /// <summary>
            /// Count of image to be displayed per second. 
            /// If it is null, FPS will be 60, that means each frame will be shown for 16.667ms.
            /// If it is not null, each frame will be shown for (1 / FPS).
            /// </summary>
            public int? FPS = 60;

            /// <summary>
            /// Attributes constractor.
            /// </summary>
            public Attributes() { }
        }

        /// <summary>
        /// The image content the animation is attached to.
        /// </summary>
        private ImageContent parentImageContent;

        /// <summary>
        /// Count of image to be displayed per second.
        /// If it is null, FPS will be 60, that means each frame will be shown for 16.667 ms.
        /// If it is not null and greater than 0, each frame will be shown for (1 / FPS).
        /// </summary>
        private int fps = 60;
        public int FPS
        {
            get
            {
                return fps;
            }
            set
            {
                if (value <= 0)
                {
                    throw new Exception("FrameAnimation's FPS should be greater than 0.");
                }
                fps = value;
            }
        }

        private string[] imagePathArray; 
        /// <summary>
        /// Array of image path to be animated.
        /// </summary>
        public string[] ImagePathArray
        {
            get
            {
                return imagePathArray;
            }
            set
            {
                imagePathArray = value;
            }
        }

        /// <summary>
        /// Record the play frame during running animation.
        /// </summary>
        private int playingIndex = 0;
        /// <summary>
        /// A flag record the play sequence.
        /// </summary>
        private bool reverse = false;
        /// <summary>
        /// Constructor of FrameAnimation.
        /// </summary>
        public FrameAnimation() : base(16)
        {
            FPS = 60;
        }
        /// <summary>
        /// Constructor of FrameAnimation by inputing Attributes.
        /// </summary>
        /// <param name="attr">Animation storyboard info.</param>
        public FrameAnimation(FrameAnimation.Attributes attr) : base((Animation.Attributes)attr)
        {
            UpdateAttrs(attr);
        }

        /// <summary>
        /// Update attributes.
        /// </summary>
        /// <param name="attr">Animation attributes.</param>
        public void UpdateAttrs(FrameAnimation.Attributes attr)
        {
            if (attr.FPS != null)
            {
                this.FPS = (int)attr.FPS;
            }
            if (attr.ImagePathArray?.Length > 0)
            {
                this.ImagePathArray = attr.ImagePathArray;
            }
        }
        /// <summary>
        /// Attach a parent content to the animation.
        /// </summary>
        /// <param name="imageContent">The parent of animation.</param>
        public void Attach(ImageContent imageContent)
        {
            if (IsDisposed || imageContent == null)
            {
                return;
            }
            parentImageContent = imageContent;
            if (ImagePathArray == null || ImagePathArray.Length == 0)
            {
                throw new Exception("No Image to be animation.");
            }
            if (playingIndex < ImagePathArray.Length)
            {
                parentImageContent.URI = ImagePathArray[playingIndex];
            }
            int singleDuration = 1000 / FPS;
            Duration = singleDuration * ImagePathArray.Length;
        }

        /// <summary>
        /// Dettach a parent content to the animation.
        /// </summary>
        /// <param name="imageContent">Destroyed parent image content to be dettached from the animation.</param>
        public void Detach(ImageContent imageContent)
        {
            if (IsDisposed || parentImageContent == null)
            {
                return;
            }
            else if (parentImageContent == imageContent)
            {
                Stop(EndAction.Cancel);
                parentImageContent.URI = null;
                parentImageContent = null;
            }
        }
        /// <summary>
        /// Play frame animation.
        /// </summary>
        /// <param name="reverse">Is play reverse or not.</param>
        public void Play(bool reverse = false)
        {
            if (IsDisposed || CurrentState == Animation.State.Started || 
                CurrentState == Animation.State.Playing)
            {
                return;
            }
            this.reverse = reverse;

            base.Play();
        }

        /// <summary>
        /// Stop frame animation.
        /// </summary>
        /// <param name="endAction">After animation is stopped, Animation stop action needed. It can be Animation.EndAction.Discard , Animation.EndAction.End, Animation.EndAction.Cancel</param>
        public override void Stop(EndAction endAction = EndAction.Cancel)
        {
            if (IsDisposed || CurrentState == Animation.State.Ready)
            {
                return;
            }
            switch (endAction)
            {
                case EndAction.Discard:
                    if (reverse)
                    {
                        parentImageContent.URI = ImagePathArray[ImagePathArray.Length - 1];
                    }
                    else
                    {
                        parentImageContent.URI = ImagePathArray[0];
                    }
                    break;
                case EndAction.End:
                    if (reverse)
                    {
                        parentImageContent.URI = ImagePathArray[0];
                    }
                    else
                    {
                        parentImageContent.URI = ImagePathArray[ImagePathArray.Length - 1];
                    }
                    break;
                default:
                    break;
            }
            base.Stop(endAction);
        }

        /// <summary>
        /// This event brings the timing to display an each image during play animation.
        /// </summary>
        /// <param name="sender">Object, the sender of FrameUpdateEvent</param>
        /// <param name="e"> FrameUpdateEventArgs</param>
        protected override void OnFrameUpdate(object sender, Animation.FrameUpdateEventArgs e)
        {
            int currentIndex = (int)(e.Time / (1000.0 / FPS)) % (ImagePathArray.Length + 1);
            if (currentIndex >= ImagePathArray.Length)
            {
                currentIndex = ImagePathArray.Length - 1;
            } 
            if ( reverse )
            {
                currentIndex = ImagePathArray.Length - 1 - currentIndex;
            }
            if (currentIndex != playingIndex)
            {
                playingIndex = currentIndex;
                parentImageContent.URI = ImagePathArray[playingIndex];
            }
            base.OnFrameUpdate(sender, e);
        }

        /// <summary>
        /// FrameAnimation stop event. This event be thrown when animation is interrupted or reaches the end.
        /// </summary>
        /// <param name="sender">Sender Object, the sender of StopEvent</param>
        /// <param name="e">StopEventArgs</param>
        protected override void OnStopped(object sender, Animation.StopEventArgs e)
        {
            playingIndex = 0;
            base.OnStopped(sender, e);
        }
        
        /// <summary>
        /// Dispose of the this object.
        /// </summary>
        /// <param name="disposing">Dispose or not.</param>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                if (parentImageContent != null)
                {
                    parentImageContent.URI = null;
                    ImagePathArray = null;
                    parentImageContent = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
