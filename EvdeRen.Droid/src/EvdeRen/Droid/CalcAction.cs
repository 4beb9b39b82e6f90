/*
 * Calculator key actions, with None as -1, Note and Recurring from 20, and Result at 30.
 */
namespace EvdeRen.Droid
{
    public enum CalcAction
    {
		None = -1,

		/// <summary>
		/// Each digit key's value equals its digit, so NumpadSeven is 7.
		/// </summary>
		NumpadZero = 0,
        NumpadOne,
        NumpadTwo,
        NumpadThree,
        NumpadFour,
        NumpadFive,
        NumpadSix,
        NumpadSeven,
        NumpadEight,
        NumpadNine,
        Comma,
        Backspace,
        Addition,
        Substraction,
        Multiplication,
        Division,
        Percent,

		Note = 20,
		Recurring,

		Result = 30,
    }
}
