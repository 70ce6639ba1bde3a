/*
 * Shows an image as Content by wrapping a native Image actor, created in CreateActor, with a
 * native ImageBitmap that loads the file. Setting URI replaces the bitmap and subscribes
 * OnImageLoaded, which hands the loaded bitmap to the actor and then unsubscribes, so each
 * subscription serves one load. Fill mode, wrap mode, texture coordinates and solid or gradient
 * content colours go straight to the actor. The generic property accessors expose TextureCoord by
 * name.
 */
using System;
using System.Reflection;
using System.Text;

using Native = Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
public class ImageContent : Content
{
	private Native.Image image = null;
	private Native.ImageBitmap imageBitmap = null;
	/// <summary>
	/// Defaults to the whole texture, from (0,0) to (1,1).
	/// </summary>
	private TextureCoords textureCoord =  new TextureCoords(0.0f, 0.0f, 1.0f, 1.0f);
	/// <summary>
	/// Cast to and from Native.ImageGravity by numeric value, so the member order here decides
	/// which native gravity each name selects.
	/// </summary>
	public enum FillModes {
	TopLeft =0,
	Top,
    TopRight,
    Left,
    Center,
    Right,
    BottomLeft,
    Bottom,
    BottomRight,
    ResizeFill,
    ResizeAspect,
    VerticalResizeAspect,
    HorizontalResizeAspect,
    CenterResizeAspect ,
    LeftResizeAspect,
    RightResizeAspect ,
    TopResizeAspect ,
    BottomResizeAspect ,
    UserDefined ,
    TopLeftCrop ,
    TopCrop,
    TopRightCrop,
    LeftCrop,
    CenterCrop,
    RightCrop,
    BottomLeftCrop,
    BottomCrop,
    BottomRightCrop,
	}

	public enum WrapMode {
	  Automatic, /**< Texture wrapping is performed automatically. */
	  ClampToEdge, /**< Texture coordinates clamped to edge. */
	  MirroredRepeat, /**< Repeats a texture image repetitively towards each directions while reversing its repeating direction. */
	  Repeat, /**< Repeats a texture image repetitively towards each directions. */
	}


	public class Attributes : Content.Attributes
	{
		public string Uri = null;
		public ImageContent.FillModes? FillMode = null;
	}

	public ImageContent()
	{
	}

	public ImageContent(Attributes attrs) :  base(attrs)
	{
		textureCoord =  new TextureCoords(0.0f, 0.0f, 1.0f, 1.0f);
		imageBitmap = null;
		// Attributes are applied only when the actor exists; a missing FillMode falls back to
		// ResizeFill.
		if (image != null) {
			if (attrs.Uri != null) {
				URI = attrs.Uri;
			}
			if (attrs.FillMode != null) {
				image.Gravity = (Native.ImageGravity)attrs.FillMode;
			} else {
				image.Gravity = Native.ImageGravity.ResizeFill;
			}

		}
	}

	public string URI
	{
		get
		{
			return IsDisposed ? null : (imageBitmap == null ? null :imageBitmap.Path);
		}
		set
		{
			if(!IsDisposed) {
				// Nothing happens when the path is unchanged; otherwise the old bitmap is disposed
				// and a fresh one created. A null value unsubscribes again and clears the actor's
				// bitmap, so the image goes blank.
				if ( (imageBitmap == null ? null :imageBitmap.Path)  != value) {
					if (imageBitmap != null) {
						imageBitmap.Dispose();
						imageBitmap = null;
					}

					imageBitmap = new Native.ImageBitmap();
					if (imageBitmap != null) {
						imageBitmap.ImageLoadedEvent += OnImageLoaded	;
						if (value != null) {
							imageBitmap.Path = value;
						}
						else {
							imageBitmap.ImageLoadedEvent -= OnImageLoaded	;
							image.Bitmap=null;
						}
					}
				}
			}
		}
	}

	public ImageContent.FillModes FillMode
	{
		get
		{
			return (ImageContent.FillModes)image.Gravity;
		}
		set
		{
			image.Gravity = (Native.ImageGravity)value;
		}
	}

	public ImageContent.WrapMode Wrap
	{
		get
		{
			// Cast by numeric value to and from Native.TextureWrapMode, like FillMode.
			return (WrapMode)image.Wrap;
		}
		set
		{
			 image.Wrap = (Native.TextureWrapMode)value;
		}
	}

	public TextureCoords TextureCoord {
		get
		{
			return IsDisposed ? null :textureCoord;
		}
		set
		{
			if(!IsDisposed) {
				// The managed copy is kept for the getter, and its corners are copied into a
				// native Rect for the actor; value must not be null.
				textureCoord = value;
				Native.Rect nativeRect;
				nativeRect = new Native.Rect ();
				nativeRect.x1 = value.X1;
				nativeRect.y1 = value.Y1;
				nativeRect.x2 = value.X2;
				nativeRect.y2 = value.Y2;
				image.TextureCoord = nativeRect;
			}
		}
	}

	/// <summary>
	/// Unlike the constructor, a null FillMode leaves the current gravity unchanged.
	/// </summary>
	public void UpdateAttrs(Attributes attrs)
	{
		if(image!=null) {
			if(attrs.Uri != null) {
				URI = attrs.Uri;
			}

			if(attrs.FillMode != null ) {
				image.Gravity = (Native.ImageGravity)attrs.FillMode;
			}
		}
	}

	public void Reload()
	{
		if (imageBitmap != null) {
			// Subscribes again because OnImageLoaded detaches itself after each load.
			imageBitmap.ImageLoadedEvent += OnImageLoaded;
			imageBitmap.Reload();
		}
		return;
	}

	public void ClearContentColor() {
		if (image == null) {
			return;
		}

		image.SetContentColor(Native.ContentColorMode.None, null);
	}

	public void SetContentColor (Color color) {
		if (color == null) {
			return;
		}

		Native.Vector4<byte>[] colors = new Native.Vector4<byte>[1];
		colors[0] = new Native.Vector4<byte>((byte)color.R, (byte)color.G, (byte)color.B, (byte) color.A);

		if (image == null) {
			return;
		}
		image.SetContentColor(Native.ContentColorMode.Solid, colors);
	}

	public void SetContentColor (Color firstHalf,  Color secondHalf, AlignmentDirection direction = AlignmentDirection.Horizontal) {
		if (firstHalf == null || secondHalf == null) {
			return;
		}
		// The native array holds secondHalf at index 0 and firstHalf at index 1; direction only
		// picks horizontal or vertical gradient mode.
		Native.Vector4<byte>[] colors = new Native.Vector4<byte>[2];
		colors[0] = new Native.Vector4<byte>((byte)secondHalf.R, (byte)secondHalf.G, (byte)secondHalf.B, (byte) secondHalf.A);
		colors[1] = new Native.Vector4<byte>((byte)firstHalf.R, (byte)firstHalf.G, (byte)firstHalf.B, (byte) firstHalf.A);

		if (direction == AlignmentDirection.Horizontal) {
			if (image == null) {
				return;
			}
			image.SetContentColor(Native.ContentColorMode.HorizontalGradient, colors);


		} else {
			if (image == null) {
				return;
			}
			image.SetContentColor(Native.ContentColorMode.VerticalGradient, colors);
		}
	}

	public void SetContentColor (Color leftTop, Color rightTop, Color leftBottom, Color rightBottom) {
		if (rightBottom == null || leftBottom == null || rightTop == null || leftTop == null ) {
			return;
		}
		// Corners are passed in the order right-bottom, left-bottom, right-top, left-top.
		Native.Vector4<byte>[] colors = new Native.Vector4<byte>[4];
		colors[0] = new Native.Vector4<byte>((byte)rightBottom.R, (byte)rightBottom.G, (byte)rightBottom.B, (byte) rightBottom.A);
		colors[1] = new Native.Vector4<byte>((byte)leftBottom.R, (byte)leftBottom.G, (byte)leftBottom.B, (byte) leftBottom.A);
		colors[2] = new Native.Vector4<byte>((byte)rightTop.R, (byte)rightTop.G, (byte)rightTop.B, (byte) rightTop.A);
		colors[3] = new Native.Vector4<byte>((byte)leftTop.R, (byte)leftTop.G, (byte)leftTop.B, (byte) leftTop.A);

		if (image == null) {
			return;
		}
		image.SetContentColor(Native.ContentColorMode.FourEdgeGradient, colors);
	}

	protected internal override void DumpObjectInfo(int layer=0)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < layer; ++i)
		{
			sb.Append("- ");
		}
		// Same one-line dump format as other views, but keyed by URI, with visibility read from
		// the parent and the entry always marked not focusable.
		sb.Append( string.Format("[{0},", GetType().Name) );
		sb.Append( string.Format("\"{0}\",", URI  == null ? "Null" : URI ) );
		sb.Append( Parent.IsVisible ? "\"show\"," : "\"hide\","); // show
		sb.Append( "Non-FA,");

		sb.Append( string.Format("({0},{1},{2},{3})]", Position.X, Position.Y, Size.W, Size.H));
		sb.Append( string.Format("[bg_color:\"#{0}{1}{2}{3}\"]", Color.R.ToString("x2"), Color.G.ToString("x2"), Color.B.ToString("x2"), Color.A.ToString("x2")));

		HaloLogger.LogObjectDump(sb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
	}

	public override object GetProperty(string property)
	{
		// Both property accessors return null or do nothing after disposal; names other than
		// TextureCoord go to the base.
		if(IsDisposed) {
			return null;
		}

		switch (property)
		{
			case "TextureCoord":
				return TextureCoord;

			default:
				return base.GetProperty(property);
		}
	}

	public override void SetProperty(string property, object value)
	{
		if(IsDisposed) {
			return;
		}

		switch (property)
		{
			case "TextureCoord": // refers to ContentImage only
				// A value that is not TextureCoords becomes null through as.
				TextureCoord = value as TextureCoords;
				break;

			default:
				base.SetProperty(property, value);
				break;
		}
	}

	protected override void CreateActor()
	{
		image = new Native.Image();
		this.binderActor = image;
	}
	protected override void Dispose(bool disposing)
	{
		// A second dispose is a no-op; the bitmap is released on both dispose paths, while texture
		// coordinates are dropped only when disposing is true.
		if (IsDisposed)
		{
			return;
		}
		if (disposing)
		{
			textureCoord = null;
		}

		if (imageBitmap != null) {
			imageBitmap.Dispose ();
			imageBitmap = null;
		}

		image = null;

		base.Dispose(disposing);
	}

	internal void OnImageLoaded(Native.Bitmap loadedBitmap)
	{
		// Detaches itself before assigning, so each subscription is good for a single load.
		imageBitmap.ImageLoadedEvent -= OnImageLoaded;
		image.Bitmap = loadedBitmap as Native.ImageBitmap;
	}
}
}
