using System;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// The Shadow class defines the interface for defining a shadow.
    /// </summary>
    public class Shadow
    {
        private const double defaultSpread = 10.0;
        private const double defaultRadius = 0.2;
        private double blurRadius;
        private double spread;
        private bool enable;
        private ShadowType type;
        private Vector2<double> offset;
        private Vector4<byte> color;
        private readonly Actor actor = null;
        /// <summary>
        /// default constructor for Shadow will be called by Actor Class only.
        /// </summary>
        internal Shadow(Actor actor)
        {
            this.actor = actor;
            color = new Vector4<byte>(255, 255, 255, 255);
            spread = defaultSpread;
            blurRadius = defaultRadius;
            offset = new Vector2<double>(defaultSpread, defaultSpread);
        }

        /// <summary>
        /// Gets and sets the blur radius of shadow.
        /// </summary>
        public double BlurRadius
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                return blurRadius;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                blurRadius = value;
                ShadowEffectInterop.native_actor_set_shadow_blur_radius(actor.baseHandle, blurRadius);
            }
        }

        /// <summary>
        /// Gets and Sets the offset of shadow.
        /// </summary>
        public Vector2<double> Offset
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                return offset;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                offset = value;
                ShadowEffectInterop.native_actor_set_shadow_offset(actor.baseHandle, offset.X, offset.Y);
            }
        }

        /// <summary>
        /// Gets and Sets the spread of shadow.
        /// </summary>
        public double Spread
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                return spread;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                spread = value;
                ShadowEffectInterop.native_actor_set_shadow_spread(actor.baseHandle, spread);
            }
        }

        /// <summary>
        /// Gets and sets the property of shadow enable.
        /// </summary>
        public bool Enable
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                return enable;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                enable = value;
                ShadowEffectInterop.native_actor_enable_shadow(actor.baseHandle, enable);
            }
        }

        /// <summary>
        /// Gets and sets the type of shadow.
        /// </summary>
        public ShadowType Type
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                return type;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                type = value;
                ShadowEffectInterop.native_actor_set_shadow_type(actor.baseHandle, type);
            }
        }

        /// <summary>
        /// Gets and sets the color of shadow.
        /// </summary>
        public Vector4<byte> Color
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                return color;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                color = value;
                ShadowEffectInterop.native_actor_set_shadow_color_rgba(actor.baseHandle, color.X, color.Y, color.Z, color.W);
            }
        }
    }
}
