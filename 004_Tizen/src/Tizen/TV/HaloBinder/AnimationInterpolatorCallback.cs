/*
 * Custom interpolation that maps an input value and a duration to a Double result.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    public delegate Double AnimationInterpolatorCallback(Double input, Double duration);
}
