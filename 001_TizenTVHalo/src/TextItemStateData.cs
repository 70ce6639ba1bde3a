namespace Tizen.TV.Halo{
	/// <summary>
	/// The TextItemStateData class is the data class for text control item, especially for the menu item which support background color, background image and main||sub title string content with different font style.
	/// </summary>
	public class TextItemStateData{
		/// <summary>
		/// The background color of the item.
		/// </summary>
		public Color BgColor = null;
		/// <summary>
		/// The image attribute of the item's background.
		/// </summary>
		public NinePatchContent.Attributes BgImageAttribute = null;
		/// <summary>
		/// The main text attribute of the item. The color and font style of text can be changed according to different state of item.
		/// </summary>
		public TextContent.Attributes MainTextAttr = null;
		/// <summary>
		/// The second text attribute of the item. The color and font style of text can be changed according to different state of item.
		/// </summary>
		public TextContent.Attributes SubTextAttr = null;
	}
}
