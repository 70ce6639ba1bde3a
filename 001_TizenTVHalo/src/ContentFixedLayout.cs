/*
 * Lays out child Content through a FixedLayoutImpl helper created in each constructor. The
 * ContentView base keeps the child list, while margin, relayout, per-item resize, layout
 * parameters and reversal are all forwarded to the helper. Adding or removing content updates the
 * base first and then the helper. A resize relays out all items, and an orientation change
 * reverses them, before the base handling runs.
 */
using System;
using System.Text;

namespace Tizen.TV.Halo
{
public class ContentFixedLayout : ContentView, ILayout<Content, FixedLayout.LayoutParams>
{
	private FixedLayoutImpl<Content, FixedLayout.LayoutParams> impl = null;

	public ContentFixedLayout()
	{
		impl = new FixedLayoutImpl<Content, FixedLayout.LayoutParams>(this);
	}

	public ContentFixedLayout(View.Attributes attr) : base(attr)
	{
		impl = new FixedLayoutImpl<Content, FixedLayout.LayoutParams>(this);
	}

	public Margin Margin
	{
		get
		{
			return impl.Margin;
		}
		set
		{
			impl.Margin = value;
		}
	}

	/// <summary>
	/// The null checks here and in the wrappers below turn each call into a no-op when SetImp has
	/// installed null.
	/// </summary>
	public void RelayoutAll() {
		if (impl == null) {
			return;
		}

		impl.RelayoutAll ();
	}

	public void ResizeItem(Content item) {
		if (impl == null) {
			return;
		}

		impl.ResizeItem (item);
	}

	public void SetParams(Content item, FixedLayout.LayoutParams param) {
		if (impl == null) {
			return;
		}

		impl.SetParams(item, param);
	}

	public new FixedLayout.LayoutParams GetParams(Content item) {
		return impl == null ? null : impl.GetParams (item);
	}

	public void Reverse()
	{
		if (impl == null) {
			return;
		}

		impl.Reverse();
	}

	public override void AddContent(Content childContent)
	{
		base.AddContent(childContent);
		impl.AddItem(childContent);
	}

	public override void RemoveContent(Content childContent)
	{
		base.RemoveContent(childContent);
		impl.RemoveItem(childContent);
	}

	/// <summary>
	/// Lets a subclass replace the helper built by the constructor, so every forwarded call then
	/// reaches the replacement; a non-null object of another type throws InvalidCastException.
	/// </summary>
	protected  internal void SetImp(object inheritedImp) {
		impl= (FixedLayoutImpl<Content, FixedLayout.LayoutParams>)inheritedImp;
	}

	internal override void autoResizeItem(Content item) {
		base.autoResizeItem(item);
		ResizeItem(item);
	}

	protected override void OnResize(int width, int height) {
		if (IsDisposed) {
			return;
		}
		RelayoutAll ();
		base.OnResize(width, height);
	}

	protected override void UpdateOrientation() {
		impl.Reverse ();
		base.UpdateOrientation ();
	}

	protected override void DumpObjectInfo(int layer=0)
	{
		StringBuilder sb = new StringBuilder();
		// Indents by one "- " per layer, so layer 2 gives "- - ", then logs name, visibility,
		// focus-ability, bounds and background colour as lowercase two-digit hex RGBA.
		for (int i = 0; i < layer; ++i)
		{
			sb.Append("- ");
		}
		sb.Append( string.Format("[{0},", GetType().Name) );
		sb.Append( string.Format("\"{0}\",", Name  == null ? "Null" : Name ) );
		sb.Append( IsVisible ? "\"show\"," : "\"hide\","); // show
		sb.Append( StateFocusEnable? "FA,": "Non-FA," );

		sb.Append( string.Format("({0},{1},{2},{3})]", Position.X, Position.Y, Size.W, Size.H));
		sb.Append( string.Format("[bg_color:\"#{0}{1}{2}{3}\"]", Color.R.ToString("x2"), Color.G.ToString("x2"), Color.B.ToString("x2"), Color.A.ToString("x2")));

		HaloLogger.LogObjectDump(sb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
	}
}
}
