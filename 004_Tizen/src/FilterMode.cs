public enum FilterMode
{
    Linear,
    Nearest,
    TriLinear
}
