/*
 * Animation directions; Horizontal is an alias with the same value as Right.
 */
namespace EvdeRen.Droid
{
    public enum AnimationDirection
    {
        Right,
        Down,
        Horizontal = Right
    }
}
