using Tizen.TV.HaloBinder;
using System;
using System.Text;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Layer inherited by the Actor class is a container for Halo contents such as View, Image, Text, etc.
    /// It can be added/removed from a stage. The layer has builil-in clipping feature and can enable
    /// clipping to ensure its children not to be visible from the outside of the layer.
    /// </summary>
	public class Layer : Actor
    {
        /// <summary>
        /// Clipping status flag
        /// </summary>
        private bool clippingEnable = false;

        /// <summary>
        /// Clipping area
        /// </summary>
        private ClipArea clippingBox = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public Layer()
        { 
        }

        /// <summary>
        /// Dispose memory
        /// </summary>
        /// <param name="disposing">true if called by user otherwise false</param>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed) 
            {
                return;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Raise layer objects one level up over its parent
        /// <para>Absolute Z position remains same but its Z-order is raised forward based upon its parent view</para>
        /// </summary>
        public void Raise()
        {
            if (IsDisposed)
            {
                return;
            }

            binderActor.Raise();
        }

        /// <summary>
        /// Lower layer objects one level down below its child.
        /// <para>Absolute Z position remains same but its Z-order is raised backward based upon its parent view</para>
        /// </summary>
        public void Lower()
        {
            if (IsDisposed)
            {
                return;
            }

            binderActor.Lower();
        }

        /// <summary>
        /// Raise layer objects to top over siblings and its child.
        /// <para>Absolute Z position remains same but its Z-order is raised forward based upon its parent view</para>
        /// </summary>
        public void RaiseToTop()
        {
            if (IsDisposed)
            {
                return;
            }

            binderActor.Top();
        }

        /// <summary>
        /// Lower layer objects to bottom over siblings and its child.
        /// <para>Absolute Z position remains same but its Z-order is raised backward based upon its parent view</para>
        /// </summary>
        public void LowerToBottom()
        {
            if (IsDisposed)
            {
                return;
            }

            binderActor.Bottom();
        }

        /// <summary>
        /// Raise layer objects beside its sibling.
        /// <para>Absolute Z position remains same but its Z-order is raised forward based upon its parent view</para>
        /// </summary>
        /// <param name="target">sibling object</param>
        public void RaiseAbove(Layer target)
        {
            if (IsDisposed)
            {
                return;
            }

            binderActor.SetAbove(target.BinderActor);
        }

        /// <summary>
        /// Lower halo layer objects beside its sibling.
        /// <para>Absolute Z position remains same but its Z-order is raised backward based upon its parent view</para>
        /// </summary>
        /// <param name="target">sibling object</param>
        public void LowerBelow(Layer target)
        {
            if (IsDisposed)
            {
                return;
            }
            binderActor.SetBelow(target.BinderActor);
        }

        /// <summary>
        ///  Enablement of clipping flag
        ///  <para>true : clipping enable</para>
        ///  <para>false: clippint disable</para>
        ///  <para>Defaulda is false.</para>
        /// </summary>
        public bool ClippingEnable
        {
            get
            {
                return this.clippingEnable;
            }
            set
            {
                this.clippingEnable = value;
                if (!this.clippingEnable)
                {
                    // If clippingEnable flag is set to false, all clippings of children should be unset.
                    binderActor.Clip = null;
                }
                else if (this.clippingBox != null)
                {
                    // set clipping
                    binderActor.Clip = new HaloBinder.Vector4<float>(clippingBox.X, clippingBox.Y, clippingBox.W, clippingBox.H);
                }
            }
        }

        /// <summary>
        /// Clipping area
        /// <para>If the clipping area is defined, children of the container can be cliped to be visible on the clipping area.</para>
        /// <para>For this to be done, default of clippingEnable must be set to true.</para>
        /// <para>The operation considers the containment relationship.</para>
        /// </summary>
        public ClipArea ClippingBox
        {
            get
            {
                return this.clippingBox;
            }
            set
            {
                this.clippingBox = value;
                if (this.clippingEnable && this.clippingBox != null)
                {
                    binderActor.Clip = new HaloBinder.Vector4<float>(clippingBox.X, clippingBox.Y, clippingBox.W, clippingBox.H);
                }
            }
        }

        /// <summary>
        /// Object information dump
        /// </summary>
        /// <param name="layer">layer depth based at 1</param>
        protected override void DumpObjectInfo(int layer)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < layer; i++)
            {
                sb.Append("- ");
            }

            sb.Append($"[{this.GetType().Name},");
            sb.Append($"\"{this.Name}\",");
            sb.Append(IsVisible ? "\"show\"," : "\"hide\",");
            sb.Append("Non-FA,");
            sb.Append($"({this.Position.X},{this.Position.Y},{this.Size.W},{this.Size.H})]");
            sb.Append($"[bg_color:\"#{this.Color.R.ToString("x2")}{this.Color.G.ToString("x2")}{this.Color.B.ToString("x2")}{this.Color.A.ToString("x2")}\"]");
            HaloLogger.LogObjectDump(sb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }
    }
}
