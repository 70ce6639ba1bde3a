/*
 * Draws a nine-patch image: CreateActor installs a native NinePatch actor in place of the plain
 * Image actor. This class routes URI and the split corner sizes to that actor and reuses
 * ImageContent for the rest.
 */
using System;
using System.Text;

using Native = Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
public class NinePatchContent : ImageContent
{
	private Native.NinePatch nativeCompositeImage = null;

	public new  class Attributes : ImageContent.Attributes
	{
		public SplitSize SplitSize { get; set; }
	}

	public NinePatchContent()
	{
	}

	public NinePatchContent(Attributes attrs) :  base(attrs)
	{
		// The path is set only when the actor exists, while SplitSize is applied whenever it is
		// given.
		if (nativeCompositeImage != null) {
			if (attrs.Uri != null) {
				nativeCompositeImage.Path = attrs.Uri;
			}
		}
		if (attrs.SplitSize != null) {
			SplitInfo = attrs.SplitSize;
		}
	}

	/// <summary>
	/// Hides the base URI, so the path is read and written on the NinePatch actor only when
	/// accessed through a NinePatchContent reference.
	/// </summary>
	new public string URI
	{
		get
		{
			return nativeCompositeImage.Path;
		}
		set
		{
			nativeCompositeImage.Path = value;
		}
	}

	public SplitSize SplitInfo {
		get
		{
			// The native corner size holds one width and one height, so left and right share X and
			// top and bottom share Y; the setter keeps only LeftWidth and TopHeight. Example:
			// setting left 10, right 20, top 5, bottom 8 reads back as 10, 10, 5, 5.
			Native.Vector2<float> corner = (Native.Vector2<float>)nativeCompositeImage.CornerSize;

			int leftWidth = (int)corner.X;
			int rightWidth = (int)corner.X;
			int topHeight = (int)corner.Y;
			int bottomHeight = (int)corner.Y;

			return new SplitSize(leftWidth, rightWidth, topHeight, bottomHeight);
		}
		set
		{
			nativeCompositeImage.CornerSize = new Native.Vector2<float> ((float)value.LeftWidth, (float)value.TopHeight);
		}
	}

	protected internal override void DumpObjectInfo(int layer=0)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < layer; ++i)
		{
			sb.Append("- ");
		}
		sb.Append( string.Format("[{0},", GetType().Name) );
		sb.Append( string.Format("\"{0}\",", URI ) );
		sb.Append( Parent.IsVisible ? "\"show\"," : "\"hide\","); // show
		sb.Append( "Non-FA,");

		sb.Append( string.Format("({0},{1},{2},{3})]", Position.X, Position.Y, Size.W, Size.H));
		sb.Append( string.Format("[bg_color:\"#{0}{1}{2}{3}\"]", Color.R.ToString("x2"), Color.G.ToString("x2"), Color.B.ToString("x2"), Color.A.ToString("x2")));

		HaloLogger.LogObjectDump(sb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
	}


	protected override void Dispose(bool disposing)
	{
		if (IsDisposed)
		{
			return;
		}
		nativeCompositeImage = null;

		base.Dispose(disposing);
	}

	protected override void CreateActor()
	{
		nativeCompositeImage = new Native.NinePatch();
		this.binderActor = nativeCompositeImage;
	}
}
}
