/*
 * Holds one sublist item's layout attributes and its state flags, and draws nothing itself.
 * Sublist creates or receives these objects and keeps them in the list bridge. SubListBridge
 * writes the check box or radio button mode onto them, and SubListItemView reads the flags to
 * choose a state index into the colour and font arrays of the attributes. Item views are disposed
 * when scrolled out and rebuilt later, so these flags are what carries an item's checked, selected
 * and disabled state across reloads.
 */
namespace Tizen.TV.Halo{
    /// <summary>
    /// The SubItemData is the data class of a sublist item, which provides the item size, the main and second text string content for each item and different background color and text style for different item state. 
    /// </summary>
    public class SubItemData
    {
        /// <summary>
        /// Stores the attributes of SubItemData.
        /// </summary>
        Attributes ei;
        /// <summary>
        /// The flag of selected. It means the current item is a active, for example, the audio has been chosen to play in an audio list etc.
        /// </summary>
        bool isSelected;
		/// <summary>
		/// The flag of checked. It means the current item is checked, for example, the audio has been checkbox by remote control etc.
		/// </summary>
		bool isChecked;
		/// <summary>
		/// The flag of clicked. It means the current item has been clicked, normally for item in checkbox state.
		/// </summary>
		bool isClicked;
		/// <summary>
		/// The flag of current item is checkbox View. 
		/// </summary>
		bool isCheckBoxOrRadioButton;
		/// <summary>
		/// The flag of disabled. It means the current item is disabled, and draw as dim style.
		/// </summary>
		bool isDisabled;

        /// <summary>
        /// The attributes of SubItemData class
        /// </summary>
        public class Attributes{
            /// <summary>
            /// The item size of SubItemData.
            /// </summary>
            public Size SubItemSize = new Size(100, 100);
            /// <summary>
            /// The text attribute of main text.
            /// </summary>
            public TextContent.Attributes TextAttrs1 = new TextContent.Attributes();
            /// <summary>
            /// The text attribute of second text.
            /// </summary>
            public TextContent.Attributes TextAttrs2 = new TextContent.Attributes();
            /// <summary>
            /// The background color of item in different state. There are 4 element in the array, which corresponding the 4 state of item.
            /// StateUnselected = 0, StateSelected = 1, StateHighlighted = 2, StateDisabled = 3
            /// </summary>
            public Color[] ItemBGColor = new Color[]{new Color(0, 0, 0, 0), new Color(0, 0, 0, 0),
                                                     new Color(0, 0, 0, 0), new Color(0, 0, 0, 0)};
            /// <summary>
            /// The text color of item in different state. There are 4 element in the array, which corresponding the 4 state of item.
            /// StateUnselected = 0, StateSelected = 1, StateHighlighted = 2, StateDisabled = 3
            /// </summary>
            public Color[] ItemTextColor1 = new Color[]{new Color(0, 0, 0, 255), new Color(0, 0, 0, 255),
                                                       new Color(0, 0, 0, 255), new Color(0, 0, 0, 255)};
            /// <summary>
            /// The text font of item in different state. There are 4 element in the array, which corresponding the 4 state of item.
            /// StateUnselected = 0, StateSelected = 1, StateHighlighted = 2, StateDisabled = 3
            /// </summary>
            public string[] ItemTextFont1 = new string[] { "Sans 28px", "Sans 30px", "Sans 30px", "Sans 30px" };
            /// <summary>
			/// The text color of second title in different state. There are 4 element in the array, which corresponding the 4 state of item.
			/// StateUnselected = 0, StateSelected = 1, StateHighlighted = 2, StateDisabled = 3
            /// </summary>
            public Color[] ItemTextColor2 = new Color[]{new Color(0, 0, 0, 255), new Color(0, 0, 0, 255),
                                                       new Color(0, 0, 0, 255), new Color(0, 0, 0, 255)};
            /// <summary>
            /// The text font of item in different state. There are 4 element in the array, which corresponding the 4 state of item.
            /// StateUnselected = 0, StateSelected = 1, StateHighlighted = 2, StateDisabled = 3
            /// </summary>
            public string[] ItemTextFont2 = new string[] { "Sans 28px", "Sans 30px", "Sans 30px", "Sans 30px" };
            /// <summary>
            /// The select button attribute of the item.
            /// </summary>
            public SelectButton.Attributes SelectButtonAttr = new SelectButton.Attributes();
        }
        /// <summary>
        /// Constructor of SubItemData with given attribute.
        /// </summary>
        /// <param name="attrs">The attribute that SubItemData with.</param>
        public SubItemData(Attributes attrs)
        {
            // The attributes object is stored by reference, not copied. Every SubItemData built
            // from the same Attributes therefore sees the same text, sizes and colours, and
            // Sublist.AddData(string, string) builds every item from the sublist's one SubAttrs
            // object.
            SubItemttrs = attrs;
            // A new item starts unselected, unchecked, unclicked, enabled and in radio button mode
            // until SubListBridge.GetItemView sets the mode from its sublist.
            isSelected = false;
            isChecked = false;
            isClicked = false;
            isCheckBoxOrRadioButton = false;
            isDisabled = false;
        }
        /// <summary>
        /// Gets or sets the selected of the SubItemData.
        /// </summary>
        /// <value>
        /// The selected.
        /// </value>
        public bool IsSelected
        {
            // Sublist sets this on the item that list focus leaves from (ListFocusOut), and
            // SubListItemView.FocusChange clears it when that item gains focus again. While it is
            // true, the row keeps the selected background and text.
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
            }
        }
        /// <summary>
        /// Gets or sets an item is checked.
        /// </summary>
        /// <value>
        /// The checked
        /// </value>
        public bool IsChecked
        {
            // SubListItemView.UpdateItem rewrites this on every redraw of the row. It toggles the
            // flag for a clicked check box, forces it true for a clicked radio button, and
            // otherwise copies it back from the button, so a value set here directly does not
            // survive the next update.
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
            }
        }
		/// <summary>
		/// Gets or sets an item is clicked.
		/// </summary>
		/// <value>
		/// The clicked.
		/// </value>
		public bool IsClicked
		{
			// This is a one-shot request: Sublist.SelectedIndex sets it and
			// SubListItemView.UpdateItem clears it at its end, so each click toggles a check box
			// only once.
			get
			{
				return isClicked;
			}
			set
			{
				isClicked = value;
			}
		}
        /// <summary>
        /// Gets or sets an item is disabled.
        /// </summary>
        /// <value>
        /// The isDisabled
        /// </value>
        public bool IsDisabled
        {
            // While this is true, SubListItemView.UpdateItem and FocusChange draw the disabled
            // entries and return early, so clicks and focus leave the other flags as they are.
            get
            {
                return isDisabled;
            }
            set
            {
                isDisabled = value;
            }
        }
        /// <summary>
        /// Gets or sets the SubItemData attribute.
        /// </summary>
        /// <value>
        /// The Attributes.
        /// </value>
        public Attributes SubItemttrs
        {
            // Returns the same object that was given to the constructor, so editing its members
            // changes every item that shares it from that item's next redraw.
            get
            {
                return ei;
            } 
            set
            {
                ei = value;
            }
        }
		/// <summary>
		/// Gets or sets a item is CheckBox View.
		/// </summary>
		/// <value>
		/// The checkbox
		/// </value>
		public bool IsCheckBoxOrRadioButton
		{
			// True means check box behaviour and false means radio button behaviour.
			// SubListBridge.GetItemView overwrites it from the bridge's mode before each view is
			// built, so a value set on data handed to a sublist does not last.
			get
			{
				return isCheckBoxOrRadioButton;
			}
			set
			{
				isCheckBoxOrRadioButton = value;
			}
		}
    }
}
