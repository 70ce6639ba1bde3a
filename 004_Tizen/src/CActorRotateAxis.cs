/*
 * Names the three axes, X, Y and Z, about which an actor can rotate.
 */
namespace Tizen.TV.HaloBinder;
public enum CActorRotateAxis
{
    X,
    Y,
    Z,
}
