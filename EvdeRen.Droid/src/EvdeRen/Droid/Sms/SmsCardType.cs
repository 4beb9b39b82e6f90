namespace EvdeRen.Droid.Sms
{
    // View types of the linked-cards list: a card, or the blank line after the last one.
    public enum SmsCardType
    {
        Editable,
        DummyLine
    }
}
