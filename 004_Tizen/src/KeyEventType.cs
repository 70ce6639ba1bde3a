enum KeyEventType
{
    Press,
    Release,
    Last
}
