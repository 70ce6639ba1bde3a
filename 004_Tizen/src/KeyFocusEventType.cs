enum KeyFocusEventType
{
    KeyFocusIn,
    KeyFocusOut,
    Last
}
