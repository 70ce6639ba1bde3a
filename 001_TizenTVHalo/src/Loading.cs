using System;
using System.Collections.Generic;
using System.Linq;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Loading control contains FrameAnimation and is the ContentView widget with style
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public class Loading : ContentView
    {
        private int repeatCount = 0;
        private int fps = 0;
        private int delay = 0;
        private LinkedList<string> imagePathList = null;

        private ImageContent loadingImage = null;
        private FrameAnimation frameAni = null;

        /// <summary>
        /// Attributes for Loading class, it's define the "style"
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public class Attributes : View.Attributes
        {
            /// <summary>
            /// The image path list in LinkedList
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public LinkedList<string> imagePathList = null;

            /// <summary>
            /// The Loop count, while loading running
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public int repeatCount;

            /// <summary>
            /// Play FPS attribute for image conversion
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public int fps;

            /// <summary>
            /// Play delay attribute for one cycle of frameAnimation
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public int delay;
        }

        /// <summary>
        /// Creates Loading class
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public Loading()
        {
            imagePathList = new LinkedList<string>();
            initial();
        }

        /// <summary>
        /// Creates Loading class with style
        /// </summary>
        /// <param name="style">
        /// The style name
        /// </param>
        /// <since_tizen> 3 </since_tizen>
        public Loading(string style)
        {
            Attributes attrKey = Style.Instance.GetAttribute(style, false, false) as Attributes;
            if (attrKey != null)
            {
                initialAttributes(attrKey);
            }
            else
            {
                imagePathList = new LinkedList<string>();
                initial();
            }
        }

        /// <summary>
        /// Creates Loading class with attributes
        /// </summary>
        /// <param name="attr">
        /// The Attributes object
        /// </param>
        /// <since_tizen> 3 </since_tizen>
        public Loading(Attributes attr) : base(attr)
        {
            initialAttributes(attr);
        }

        /// <summary>
        /// The image file path list
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public LinkedList<string> ImagePathList
        {
            get
            {
                return this.imagePathList;
            }
            set
            {
                if (value != null && value != this.imagePathList)
                {
                    this.imagePathList = value;
                    if (this.imagePathList.Count() > 0)
                    {
                        this.frameAni.ImagePathArray = this.imagePathList.ToArray();
                        this.frameAni.Attach(this.loadingImage);
                    }
                }
            }
        }

        /// <summary>
        /// The repeat count attribute for frameAnimation
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int RepeatCount
        {
            get
            {
                return this.repeatCount;
            }
            set
            {
                if (value != this.repeatCount)
                {
                    this.repeatCount = value;
                    this.frameAni.LoopCount = this.repeatCount;
                }
            }
        }

        /// <summary>
        /// Gets or sets Fps
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int Fps
        {
            get
            {
                return this.fps;
            }
            set
            {
                if (value != this.fps)
                {
                    if (value > 0)
                    {
                        this.fps = value;
                        this.frameAni.FPS = this.fps;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets Delay time between each cycle
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int Delay
        {
            get
            {
                return this.delay;
            }
            set
            {
                if (value != this.delay)
                {
                    if (value > 0)
                    {
                        this.delay = value;
                        this.frameAni.Delay = this.delay;
                    }
                }
            }
        }

        /// <summary>
        /// Call play in frameAnimation
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public void Play()
        {
            this.frameAni.Play(false);
        }

        /// <summary>
        /// Stop in frameAnimation
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public void Stop()
        {
            this.frameAni.Stop(Animation.EndAction.Cancel);
        }

        /// <summary>
        /// Called when Loading is resized
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        protected override void OnResize(int width, int height)
        {
            if (this.loadingImage != null)
            {
                this.loadingImage.W = width;
                this.loadingImage.H = height;
            }
            base.OnResize(width, height);
        }

        private void initialAttributes(Attributes attr)
        {
            if (attr.imagePathList != null)
            {
                this.imagePathList = attr.imagePathList;
            }
            else
            {
                this.imagePathList = new LinkedList<string>();
            }

            this.repeatCount = attr.repeatCount;
            this.fps = attr.fps;
            this.delay = attr.delay;
            initial();
        }

        private void initial()
        {
            this.loadingImage = new ImageContent();
            this.loadingImage.W = this.W;
            this.loadingImage.H = this.H;
            this.AddContent(this.loadingImage);

            this.frameAni = new FrameAnimation();
            this.frameAni.LoopCount = this.repeatCount;
            if (this.fps > 0)
            {
                this.frameAni.FPS = this.fps;
            }

            if (this.delay > 0)
            {
                this.frameAni.Delay = this.delay;
            }

            if (this.imagePathList.Count() > 0)
            {
                this.frameAni.ImagePathArray = this.imagePathList.ToArray();
                this.frameAni.Attach(this.loadingImage);
            }
        }
    }
}
