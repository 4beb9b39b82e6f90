/*
 * Dialog type values, Content through Currency, numbered 0 to 4 in declaration order.
 */
namespace EvdeRen.Droid
{
    public enum DialogTypeEnum
    {
        Content,
        SingleChoice,
        MultiChoice,
        CustomView,
		Currency,
    }
}
