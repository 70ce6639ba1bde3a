using System;
using System.Text;

using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Stage is a top level relative to layers, views and contents, and has the following responsibilities.
    /// <para>1. This is an initial window size calculated by projection system.</para>
    /// 		<para>It is defined as hemisphere window size using projection matrix.</para>
    ///     	<para>It is fixed to 1920x1080. This is projected stage size.</para>
    /// <para>2. This owns at least one layer.</para>
    /// <para>3. This owns at least one root level base view.</para>
    /// This is fullsize area based on screen.
    /// Multi-stages are not supported by current implementation.
    /// </summary>
    public class Stage
    {
        /// <summary>
        /// Default layer
        /// </summary>
        private Layer defaultLayer = null;

        /// <summary>
        /// Root view
        /// </summary>
        private View rootView = null;

        /// <summary>
        /// Native instance
        /// </summary>
        private HaloBinder.Stage nativeInstance = null;

        /// <summary>
        /// Constructor as private for singleton pattern
        /// </summary>
        private Stage()
        {
        }

        /// <summary>
        /// Size of stage
        /// <example>
        /// Implementation using 'Size' is shown as below.
        /// <code>
        /// Vector2 stageSize = new Vector2(m_stage.Size.W, m_stage.Size.H);
        /// //
		///         // TizenInfo helper initialize... // storing m_stage.Size to resolution information
        /// 		
		///         TestLauncher.Instance.Scene = this;
        /// </code>
        /// </example>
        /// </summary>
        public Size Size
        {
            get
            {
                return new Size((int)nativeInstance.Size.X, (int)nativeInstance.Size.Y);
            }
            set
            {
                this.nativeInstance.Size = new Vector2<float>(value.W, value.H);
            }
        }

        /// <summary>
        /// State alpha flag.
        /// If this value is set to 'true', this stage and children can be rendered with alphabit.
        /// <para>false ; transparent color enabled</para>
        /// <para>true : transparent color enabled</para>
        /// </summary>
        public bool StateAlphaEnable
        {
            get
            { 
                return nativeInstance.EnableAlpha; 
            }
            set 
            {
                this.nativeInstance.EnableAlpha = value; 
            }
        }

        /// <summary>
        /// Stage background color
        /// If you want to see stage color, you should call 'EnableAlpha' to visualize alpha with color
        /// <example>
        /// An example of implementation for 'Color' can be described as below.
        /// <code>
        /// if (mStage == null)
        /// {
        /// 	mStage = Stage.Instance;
        /// 	mStage.Size = new Size(1920, 1080);
        /// 	mStage.Color = new Color(213, 213, 213, 255);
        /// }
        /// </code>
        /// </example>
        /// </summary>
        public Color Color
        {
            get
            {
                Vector4<byte> color = this.nativeInstance.Color;
                return new Color((int)color.X, (int)color.Y, (int)color.Z, (int)color.W);
            }
            set
            {
                this.nativeInstance.EnableAlpha = true;
                this.nativeInstance.Color = new Vector4<byte>((byte)value.R, (byte)value.G, (byte)value.B, (byte)value.A);
            }
        }

        /// <summary>
        /// Singleton instance for 'Stage'
        /// </summary>
        public static Stage Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Get default layer of this stage.
        /// </summary>
        /// <returns>default layer in stage</returns>
        public Layer GetDefaultLayer()
        {
            return defaultLayer;
        }

        /// <summary>
        /// Show stage
        /// </summary>
        public void Show()
        {
            nativeInstance.Visible = true;
            FocusManager.RestoreFocus();
        }

        /// <summary>
        /// Hide stage
        /// </summary>
        public void Hide()
        {
            nativeInstance.Visible = false;
        }

        /// <summary>
        /// Create stage with initial size
        /// </summary>
        /// <param name="size">stage size</param>
        public void Create(Size size)
        {
            if (this.nativeInstance != null)
            {
                return;
            }
            this.nativeInstance = new HaloBinder.Stage(1920, 1080, true);
            this.nativeInstance.Size = new Vector2<float>(size.W, size.H);
            this.nativeInstance.Color = new Vector4<byte>(255, 255, 255, 255);

            if (this.rootView == null)
            {
                this.rootView = new View();
                this.rootView.Position = new Position(0, 0, 0);
                this.rootView.Size = new Size(0, 0);
                this.rootView.Name = "Stage-RootView";
                nativeInstance.AddChild(this.rootView.BinderActor);

                this.rootView.StateFocusEnable = true;
                FocusNavigation.PushNavigationRoot(this.rootView);
                this.rootView.SetFocus();
            }

            if (this.defaultLayer == null)
            {
                this.defaultLayer = new Layer();
                this.defaultLayer.Size = new Size(size.W, size.H);
                this.defaultLayer.Name = "DefalutLayer";
                this.rootView.Add(this.defaultLayer);
            }

            this.nativeInstance.Visible = true;
            ObjectDumper.Instance.ObjectDumpTriggered += OnObjectDumpTriggered;
        }

        /// <summary>
        /// Raise stage
        /// </summary>
        public void Raise()
        {
            this.nativeInstance.Raise();
        }

        /// <summary>
        /// Lower stage
        /// </summary>
        public void Lower()
        {
            this.nativeInstance.Lower();
        }

        /// <summary>
        /// Add layer object to stage
        /// </summary>
        /// <param name="layer">layer object</param>
        public void Add(Layer layer)
        {
            rootView.Add(layer);
        }

        /// <summary>
        /// Remove layer object from stage
        /// </summary>
        /// <param name="layer">layer object</param>
        public void Remove(Layer layer)
        {
            this.rootView.Remove(layer);
        }

        /// <summary>
        /// Let root view to get focus
        /// recursively with existing focus rule
        /// </summary>
        public void SetFocus()
        {
            this.rootView.SetFocus();
        }

        /// <summary>
        /// Kill Focus
        /// </summary>
        /// <param name="autoFocus">auto focus to the next(alternative) focus or not</param>
        public void KillFocus(bool autoFocus = true)
        {
            this.rootView.KillFocus(autoFocus);
        }

        /// <summary>
        /// Trigger object dump instance
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void OnObjectDumpTriggered(object sender, EventArgs e)
        {
            HaloLogger.LogObjectDump(">>>>>>>>>>>>>>>>>>>>>>>>>>>>> START OBJECT DUMP >>>>>>>>>>>>>>>>>>>>>>>>>>>>>", "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
            StringBuilder sb = new StringBuilder();
            sb.Append($"[{this.GetType().Name},");
            sb.Append($"({0},{0},{this.Size.W},{this.Size.H})]");
            HaloLogger.LogObjectDump(sb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);

            int layer = 0;
            if (rootView == null)
            {
            }
            else
            {
                rootView.OnObjectDumpTriggered(layer + 1);
            }

            HaloLogger.LogObjectDump(">>>>>>>>>>>>>>>>>>>>>>>>>>>>> END OBJECT DUMP >>>>>>>>>>>>>>>>>>>>>>>>>>>>>", "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }

        #region "Event define"
        /// <summary>
        /// Add key event handler to halo core as fucoused
        /// </summary>
        public event KeyHandler KeyEvent 
        {
            add
            {
                this.rootView.KeyEvent += value;
            }
            remove
            {
                this.rootView.KeyEvent -= value;
            }
        }

        /// <summary>
        /// Focus event handler implementation
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">focus event arguments such as FocusedIn, FocusedOut, etc.</param>
        public event EventHandler<FocusEventArgs> FocusEvent
        {
            add
            {
                this.rootView.FocusEvent += value;
            }
            remove
            {
                this.rootView.FocusEvent -= value;
            }
        }
        #endregion // "Event define"

        /// <summary>
        /// Root view - This is internal to be in case for Halo library hide the class.
        /// In other library, the library should have internal relationship between two code for hiding the codes.
        /// </summary>
        internal View RootView
        {
            get
            {
                return this.rootView;
            }
        }

        /// <summary>
        /// Native binder stage - This is internal to be in case for Halo library hide the class.
        /// In other library, the library should have internal relationship between two code for hiding the codes.
        /// </summary>
        internal HaloBinder.Stage BinderStage
        {
            get
            {
                return this.nativeInstance;
            }
        }

        /// <summary>
        /// Singleton instance
        /// </summary>
        private static readonly Stage instance = new Stage();
    }
}
