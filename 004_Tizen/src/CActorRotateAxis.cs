public enum CActorRotateAxis
{
    X,
    Y,
    Z,
}
