/*
 * Builds one tab: a fixed-size box that takes its background from a state colour table and centres
 * a wrap-content flow row holding a text label. ChangeState later swaps the background, text
 * colour and font from arrays indexed by the state value. CategoryTab passes the same attributes
 * object for construction and for every state change.
 */
using Tizen.Applications;
using Tizen.TV.HaloBinder;
using Tizen.TV.Halo;

namespace Tizen.TV.Halo
{
    public class CategoryTabItem : FixedLayout
    {
        internal TextContent textContent = null;
        internal ImageContent iconContent = null;

        private ContentFlowLayout tabItemView = null;

        /// <summary>
        /// The tab starts with the unselected look. The unselected font and text colour are written
        /// into itemTabAttr.TabTextAttr itself before the text is built, so the caller's attributes
        /// object is changed.
        /// </summary>
        public CategoryTabItem(CategoryTabItem.Attributes itemTabAttr, int width, int height) : base()
        {
            this.Size = new Size(width, height);

            this.Color = itemTabAttr.ItemBGColor[(int)CategoryTabState.StateUnselected];

            tabItemView = new ContentFlowLayout();
            tabItemView.Size = new Size(-1, height);
            tabItemView.ItemFillStyle = FlowLayout.FillStyle.Self;

            tabItemView.Spacing = itemTabAttr.IconTextGap;
            this.Add(tabItemView);

            FixedLayout.LayoutParams parentParams = new FixedLayout.LayoutParams();
            parentParams.HorizontalAlignment = LayoutAlignment.Center;
            parentParams.VerticalAlignment = LayoutAlignment.Center;
            this.SetParams(tabItemView, parentParams);

            tabItemView.HorizontalWrapContent = true;
            tabItemView.VerticalWrapContent = true;

            /* add text*/
            itemTabAttr.TabTextAttr.layout.Font = itemTabAttr.ItemTextFont[(int)CategoryTabState.StateUnselected];
            itemTabAttr.TabTextAttr.textColor = itemTabAttr.ItemTextColor[(int)CategoryTabState.StateUnselected];
            itemTabAttr.TabTextAttr.layout.FontSize = itemTabAttr.TabTextAttr.layout.FontSize;
            textContent = new TextContent(itemTabAttr.TabTextAttr);
            tabItemView.AddContent(textContent);
            textContent.AutoFitWidth = true;
            textContent.AutoFitHeight = false;

            // The label auto-fits its text width and is then capped at the tab width. Example:
            // 120px of text in a 100px tab is cut to 100px.
            if (textContent.W > width)
            {
                textContent.W = width;
            }
            
        }

        /// <summary>
        /// FontSize is taken from TabTextAttr for every state; only the background, text colour and
        /// font string vary by state.
        /// </summary>
        public void ChangeState(CategoryTabItem.Attributes itemTabAttr, CategoryTabState state)
        {
            this.Color = itemTabAttr.ItemBGColor[(int)state];
            textContent.TextColor = itemTabAttr.ItemTextColor[(int)state];
            textContent.Layout.Font = itemTabAttr.ItemTextFont[(int)state];
            textContent.Layout.FontSize = itemTabAttr.TabTextAttr.layout.FontSize;
        }

        public class Attributes
        {
            /// <summary>
            /// Each array is indexed by (int)CategoryTabState. The defaults hold three entries:
            /// transparent backgrounds, opaque black text and one font string.
            /// </summary>
            public Color[] ItemBGColor = new Color[3] { new Color(0, 0, 0, 0), new Color(0, 0, 0, 0), new Color(0, 0, 0, 0) };

            public Color[] ItemTextColor = new Color[3] { new Color(0, 0, 0, 255), new Color(0, 0, 0, 255), new Color(0, 0, 0, 255) };
            public string[] ItemTextFont = new string[3] { "Sans 20px", "Sans 20px", "Sans 20px" };

            public TextContent.Attributes TabTextAttr = new TextContent.Attributes();

            public ImageContent.Attributes TabIconAttr = new ImageContent.Attributes();

            public int IconTextGap = 0;
        }
    }
}
