/*
 * Trims an amount in an EditText to at most two digits after its first decimal point each time the
 * text changes, and keeps the cursor inside the shortened text.
 */
using System;
using Android.Widget;
using Android.Text;

namespace EvdeRen.Droid
{
  public class AmountEditTextDecorator
  {
    private string currAmountText;

    public AmountEditTextDecorator(EditText editText)
    {
      editText.TextChanged += this.AmountChangeListener;
    }

    void AmountChangeListener(object sender, TextChangedEventArgs evA)
    {
      string amountText = evA.Text.ToString();
      EditText editText = (EditText)sender;
      // Writing Text below raises TextChanged again, and currAmountText already holds that text by
      // then, so the repeated call stops here.
      if (amountText != currAmountText)
      {
        // True when at least two characters follow the point. For example, in "12.345" the point
        // is at 2 and 2 <= 3, so the text becomes "12.34".
        if (0 <= amountText.IndexOf(".") && amountText.IndexOf(".") <= (amountText.Length - 3))
        {
          int selection = editText.SelectionStart;

          currAmountText = amountText.Substring(0, amountText.IndexOf(".") + 3);
          editText.Text = currAmountText;

          editText.SetSelection(Math.Min(selection, editText.Text.Length));
        }
      }
    }
  }
}
