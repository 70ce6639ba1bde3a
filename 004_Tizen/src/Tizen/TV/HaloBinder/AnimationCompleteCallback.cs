/*
 * Callback for an animation's end, given a flag saying whether it finished.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    public delegate void AnimationCompleteCallback(Boolean finished);
}
