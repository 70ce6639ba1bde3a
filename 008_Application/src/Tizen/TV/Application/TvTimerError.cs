namespace Tizen.TV.Application
{
    /// <summary>
    /// Result of a native TV timer call; anything but None is a failure code.
    /// </summary>
    public enum TvTimerError
    {
        None = 0,
    }
}
