/*
 * Callback for each animation frame, given an integer time in milliseconds.
 */
namespace Tizen.TV.HaloBinder
{
    public delegate void AnimationFrameCallback(int msec);
}
