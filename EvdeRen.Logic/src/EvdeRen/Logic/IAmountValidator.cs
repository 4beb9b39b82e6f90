/*
 * Turns amount text into a nullable decimal paired with text.
 */
using System;

namespace EvdeRen.Logic
{
    public interface IAmountValidator
    {
        Tuple<decimal?, string> Validate(string strAmount, bool allowNegative = true);
    }
}
