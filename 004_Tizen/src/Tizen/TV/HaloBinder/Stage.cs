namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// This class implements Stage.
    /// </summary>
    public class Stage : Actor
    {
        private bool useAlpha = false ;

        /// <summary>
        /// The constructor for Stage. 
        /// </summary>
        /// <param name="width"> integer value of width of window</param>
        /// <param name="height"> integer value of height of window</param>
        /// <param name="alpha"> boolean value to set alpha</param>
        /// <since_tizen> 3 </since_tizen>
        public Stage(int width = 1920, int height = 1080, bool alpha = true)
        {
            baseHandle = new StageHandle(StageInterop.native_stage_new(width, height, alpha));
            StageHandle stageHandle = baseHandle as StageHandle;
            CreateAnimationProperty();
            NativeHolder.Instance.Add(baseHandle, this);

            useAlpha = alpha;
        }

        /// <summary>
        /// The alpha blending of top stage.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public bool EnableAlpha
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return useAlpha;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                useAlpha = value;
                StageInterop.native_stage_set_use_alpha(baseHandle, useAlpha);
            }
        }

        /// <summary>
        /// raise Stage
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public override void Raise()
        {
            MainThread.Instance.ThrowIfNotCurrent();

            ThrowIfDisposed();
            StageInterop.native_stage_raise(baseHandle);
        }

        /// <summary>
        /// lower Stage
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public override void Lower()
        {
            MainThread.Instance.ThrowIfNotCurrent();

            ThrowIfDisposed();
            StageInterop.native_stage_lower(baseHandle);
        }

        /// <summary>
        /// Adds the VConf(virtual configuration) to the Stage based on the provided key.
        /// The satge uses storage KEY-VALUE pairs and notifies you based on the changes on storage.
        /// A KEY-VALUE pair represents a piece of system setting information.
        /// The weston sementic extensions listen for VConf key changes and pass the information to the client via the surface.
        /// For example, the following pair, <VCONFKEY_STARTER_MAX_FAVORITE_ITEM 8> represents the setting to start the applications in the background.
        /// The NativeVConfCallback triggers whenever the value of the key changes.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public void AddVConf(string key, NativeVConfCallback callback)
        {
            MainThread.Instance.ThrowIfNotCurrent();

            ThrowIfDisposed();
            StageHandle stageHandle = baseHandle as StageHandle;
            stageHandle.AddToNative(key, callback);
        }

        /// <summary>
        /// Removes the VConf from the Stage based on the provided key.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public void RemoveVConf(string key, NativeVConfCallback callback)
        {
            MainThread.Instance.ThrowIfNotCurrent();

            ThrowIfDisposed();
            StageHandle stageHandle = baseHandle as StageHandle;
            stageHandle.RemoveFromNative(key, callback);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            StageHandle stageHandle = baseHandle as StageHandle;
            NativeHolder.Instance.Remove(baseHandle);
            base.Dispose(disposing);
        }
    }
}
