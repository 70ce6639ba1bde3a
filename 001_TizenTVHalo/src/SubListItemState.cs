namespace Tizen.TV.Halo
{
    /// <summary> The state of text block and sublist in subListItem use. </summary>
    public enum SubListItemState
    {
        /// <summary> normal state. the transparency of text is changed and sublist is invisible. </summary>
        StateUnselected = 0,
        /// <summary> focused states. the opacity of selected sublist is highmesed and text. </summary>
        StateSelected,
        /// <summary> disabled state. the opacity of text is loedwer. </summary>
        StateHighlighted,
        /// <summary> changed the text color(disabled color) and sublist is appeared. </summary>
        StateDisabled,
        /// <summary> all states(use for selectButton's groupObject). </summary>
        StateAll
    }
}
