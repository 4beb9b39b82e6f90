/*
 * Dialog button and dismissal identifiers; Ok, Yes and Right are aliases sharing Positive's value.
 */
namespace EvdeRen.Droid
{
    public enum ActionButtonEnum
    {
        Positive,
        Negative,
        Neutral,
        Send,
        TouchOutside,
        Ok = Positive,
        Yes = Positive,
        Right = Positive
    }
}
