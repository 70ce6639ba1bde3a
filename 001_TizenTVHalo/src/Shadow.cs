/*
 * Wraps the HaloBinder shadow of an actor and converts between Halo and binder vector and color
 * types. Enable and Disable write only when the flag actually changes. Color channels are cast to
 * bytes when written. Type is converted by numeric cast in both directions, so Hard = 1 and Soft =
 * 2 carry over unchanged.
 */
using System;
using Tizen.TV.Halo;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
	public class Shadow
	{
		public enum ShadowType
		{
			Hard = 1,
			Soft = 2,
		};

		HaloBinder.Shadow shadow = null;
		internal Shadow(HaloBinder.Actor actor)
		{
			// The binder shadow is read once and every property then reads or writes it directly.
			shadow = actor.Shadow;
		}

		public void Enable()
		{
			if (shadow.Enable == true)
			{
				return;
			}

			shadow.Enable = true;
		}

		public void Disable()
		{
			if (shadow.Enable == false)
			{
				return;
			}

			shadow.Enable = false;
		}

		public bool IsEnabled
		{
			get
		    {
				return shadow.Enable;
			}
		}

		public double BlurRadius
		{
			get
			{
				return shadow.BlurRadius;
			}
			set
			{
				shadow.BlurRadius = value;
			}
		}

		public Vector2<double> Offset
		{
			get
			{
				return new Vector2<double>(shadow.Offset.X, shadow.Offset.Y);
			}
			set
			{
				shadow.Offset = new HaloBinder.Vector2<double>(value.v[0], value.v[1]);
			}
		}

		public double Spread
		{
			get
			{
				return shadow.Spread;
			}
			set
			{
				shadow.Spread = value;
			}
		}

		public Color Color
		{
			get
			{
				return new Color(shadow.Color.X, shadow.Color.Y, shadow.Color.Z, shadow.Color.W);
			}
			set
			{
				shadow.Color = new HaloBinder.Vector4<System.Byte>((System.Byte)value.R, (System.Byte)value.G, (System.Byte)value.B, (System.Byte)value.A);
			}
		}

		public ShadowType Type
		{
			get
			{
				return (ShadowType)shadow.Type;
			}
			set
			{
				shadow.Type = (HaloBinder.ShadowType)value;
			}
		}
	}
}
