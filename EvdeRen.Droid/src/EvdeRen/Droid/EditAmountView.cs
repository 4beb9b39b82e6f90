/*
 * Provides the transaction amount input: a single amount field with a built-in calculator, or two
 * linked currency fields when the source and destination categories use different currencies. Init
 * or InitWithTransaction must run before anything else, because they set the cross-currency flag
 * and inflate the matching layout and fields. In cross-currency mode, typing in one field converts
 * the number through the currency service and shows the rounded result as the other field's hint.
 * The amount getters fall back to that hint when a field is empty. Outside code feeds numpad and
 * operator presses into HandleNumpadBtnClick and HandleCalcBtnClick, which edit the active field
 * and share a small calculator state (_previousValue, _resultValue, _currentOperation,
 * _previousOperation, _calcNeedsClear).
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Util;
using Android.Text;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using Evderen.Logic.Transactions.Interfaces;
using Android.App;
using Android.OS;
using Android.Views;

namespace EvdeRen.Droid
{
    public class EditAmountView : LinearLayout
    {
        /// <summary>
        /// Raised after every text change in any amount field; the empty default delegate lets it
        /// be invoked without a null check.
        /// </summary>
        public event Action AmountChanged = () => { }; 
        private ITransactionAmountValidator _amountValidator;

        /// <summary>
        /// Set from the two categories' currency ids; it chooses the layout, the field the
        /// calculator edits, and where the amount properties read and write.
        /// </summary>
        private bool _crosscurrency;

        /// <summary>
        /// The two currency fields exist only in cross-currency mode; _amountEditText exists only
        /// in single-field mode.
        /// </summary>
        private CurrencyEditText _sourceEditText;
        private CurrencyEditText _destinationEditText;

        private EditText _amountEditText;

        private string _sourceCurrency;
        private string _destCurrency;

        /// <summary>
        /// Left operand of the pending operation; RoundDecimal also overwrites it with every
        /// rounded result, so a shown result becomes the next left operand.
        /// </summary>
        private decimal? _previousValue;
	    /// <summary>
	    /// Non-null once an operation has been applied or a percent computed; operator presses use
	    /// it to tell a fresh number from a result already on screen.
	    /// </summary>
	    private decimal? _resultValue;
	    private CalcAction _previousOperation;
	    private CalcAction _currentOperation;

	    /// <summary>
	    /// Set after an operator is accepted, so the next digit press empties the field and starts
	    /// a new operand.
	    /// </summary>
	    private bool _calcNeedsClear;

	    private ImageView _mathSign;

	    /// <summary>
	    /// The constructor context cast to Activity; its window and CurrentFocus are used to hide
	    /// the keyboard and to find the field the calculator edits.
	    /// </summary>
	    private Activity _context;

        public EditAmountView(Context context) : base(context)
        {
            Initialize(context);
        }

        public EditAmountView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public EditAmountView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)       
        {
            Initialize(context);
        }

        public string Amount
        {
            get { return _amountEditText.Text; }
            set { _amountEditText.Text = value; }
        }

        public string SourceAmount
        {
            get
            {
                // An empty currency field reports its hint, which holds the amount converted from
                // the other field, so the typed side and the converted side are both readable.
                if (_crosscurrency)
                {
                    return EditTextHelper.FormatWithCulture(String.IsNullOrEmpty(_sourceEditText.Text)
                        ? _sourceEditText.Hint
                        : _sourceEditText.Text);
                }
                return EditTextHelper.FormatWithCulture(_amountEditText.Text);
            }

            set
            {
                if (_crosscurrency)
                {
                    _sourceEditText.Text = value;
                }
                else
                {
                    // In single-field mode both amount setters write the same field, so the last
                    // value set is the one shown.
                    _amountEditText.Text = value;
                }                
            }
        }

        public string DestinationAmount
        {
            get
            {
                if (_crosscurrency)
                {
                    return EditTextHelper.FormatWithCulture(String.IsNullOrEmpty(_destinationEditText.Text)
                        ? _destinationEditText.Hint
                        : _destinationEditText.Text);
                }
                return EditTextHelper.FormatWithCulture(_amountEditText.Text);
            }

            set
            {
                if (_crosscurrency)
                {
                    _destinationEditText.Text = value;
                }
                else
                {
                    _amountEditText.Text = value;
                }   
            }
        }

        private void Initialize(Context context)
        {
            // A context that is not an Activity gives null here, and the next line then throws.
            _context = context as Activity;

            // The system keyboard stays hidden because digits come from the view's own numpad.
            _context.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
			
			_amountValidator = IoCContainer.Container.Resolve<ITransactionAmountValidator>();
        }

        public void Init(Category sourceCategory, Category destinationCategory)
        {
            // The mode must be known before Inflate, which branches on this flag.
            _crosscurrency = sourceCategory.CurrencyId != destinationCategory.CurrencyId;
            _sourceCurrency = sourceCategory.CurrencyId;
            _destCurrency = destinationCategory.CurrencyId;

            Inflate(sourceCategory.CurrencyId, destinationCategory.CurrencyId);
        }

        private void Inflate(string sourceCurrency, string destCurrency)
        {
            // Clearing first lets a second Init replace the previous layout instead of stacking
            // another one inside this view.
            RemoveAllViews();
            var inflater = (LayoutInflater) Context.GetSystemService(Context.LayoutInflaterService);

            if (_crosscurrency)
            {
                inflater.Inflate(Resource.Layout.EditAmountView_CrossCurrency, this);

                _sourceEditText = FindViewById<CurrencyEditText>(Resource.Id.crossEditText_sourceAmount);
                _destinationEditText = FindViewById<CurrencyEditText>(Resource.Id.crossEditText_destinationAmount);

                _sourceEditText.SetCurrency(sourceCurrency);
                _destinationEditText.SetCurrency(destCurrency);

                _sourceEditText.Hint = _destinationEditText.Hint = string.Empty;
				_sourceEditText.Typeface = _destinationEditText.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");

                // Parses the source text, with unparsable or empty text counting as 0, converts it
                // to the destination currency, and rounds to two places for the destination hint;
                // for example, a converted 12.346 shows as 12.35.
                _sourceEditText.TextChanged += (sender, e) =>
                {
                    try
                    {
                        var sourceText = AmountValidator.GetDecimalValue(_sourceEditText.Text) ?? 0.0M;

                        var amount = IoCContainer.Container.Resolve<ICurrencyService>()
                            .ConvertToAnotherCurrency(sourceText, sourceCurrency, destCurrency);

                        amount = Math.Round(amount, 2);
                        _destinationEditText.Hint = amount.ToString(Text.CurrentCultureInfo);
                    }
                    catch (ArithmeticException)
                    {
                        _destinationEditText.Text = string.Empty;
                    }

				    // The source text is resized, and the destination only while it is empty and
				    // showing its hint.
				    _sourceEditText.ScaleTextSize(34, 16);

				    if (string.IsNullOrEmpty(_destinationEditText.Text))
				    {
						_destinationEditText.ScaleTextSize(34, 16);
				    }
                    AmountChanged();
                };

                // Mirror of the source handler: the destination text is converted back into the
                // source currency and shown as the source hint.
                _destinationEditText.TextChanged += (sender, e) =>
                {
                    try
                    {
                        var destText = AmountValidator.GetDecimalValue(_destinationEditText.Text) ?? 0.0M;

                        var amount = IoCContainer.Container.Resolve<ICurrencyService>()
                            .ConvertToAnotherCurrency(destText, destCurrency, sourceCurrency);
                        amount = Math.Round(amount, 2);
                        _sourceEditText.Hint = amount.ToString(Text.CurrentCultureInfo);
                    }
                    catch (ArithmeticException)
                    {
                        _destinationEditText.Text = string.Empty;
                    }
				    _destinationEditText.ScaleTextSize(34, 16);
					
					if (string.IsNullOrEmpty(_sourceEditText.Text))
					{
						_sourceEditText.ScaleTextSize(34, 16);
					}
                    AmountChanged();
                };
                // Each inflation starts the calculator with no pending operand or operator.
                ResetCalculator();

                _mathSign = FindViewById<ImageView>(Resource.Id.imageView_mathSign);                

                // Focusing the source field gives the numpad and calculator a target, since in
                // this mode they act on the focused view.
                _sourceEditText.RequestFocus();
            }
            else
            {
                inflater.Inflate(Resource.Layout.EditAmountView, this);

                _amountEditText = FindViewById<EditText>(Resource.Id.editText_amount);
                _amountEditText.Text = string.Empty;
                // A null input type keeps the keyboard away on older systems. On API 16 and above,
                // the field is switched to text input with ShowSoftInputOnFocus off, so the cursor
                // still works but no keyboard opens.
                _amountEditText.InputType = InputTypes.Null; // hide keyboard

				if( (int)Build.VERSION.SdkInt >= 16)
				{
					_amountEditText.InputType = InputTypes.ClassText;
					_amountEditText.ShowSoftInputOnFocus = false;
				}
				
                _amountEditText.SetCursorVisible(true);
				_amountEditText.SetTextIsSelectable(false);
				_amountEditText.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");
				
				_amountEditText.SetTextSize(ComplexUnitType.Dip, 60);
				
				_mathSign = FindViewById<ImageView>(Resource.Id.imageView_mathSign);

                _amountEditText.TextChanged += (sender, e) =>
                {                    
                    // Moves the cursor to the end after each change, because the numpad only
                    // appends and removes at the end.
                    _amountEditText.SetSelection(_amountEditText.Text.Length);
                    AmountChanged();
                };

                var currencyTextView = FindViewById<TextView>(Resource.Id.textView_currency);
                currencyTextView.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Regular.ttf");
                // Both categories share one currency in this mode, so the source currency labels
                // the field.
                currencyTextView.Text = _sourceCurrency;

                ResetCalculator();
            }            
        }

        public void HandleNumpadBtnClick(CalcAction action)
        {
            Console.WriteLine("EditAmount View NumpadBtn CLick " + (int)action);
            // In cross-currency mode the target is whichever view holds focus, so input goes to
            // the source or destination field the user last touched.
            var field = _crosscurrency ? _context.CurrentFocus as EditText : _amountEditText;
            var text = field.Text;
            var separator = Text.CurrentNumberFormat.NumberDecimalSeparator;
        
            switch (action)
            {
                case CalcAction.Comma:
                    // The decimal separator is added only if the text has none yet.
                    if (text.IndexOf(separator) == -1)
                        field.Text = text + separator;
                    break;
                case CalcAction.Backspace:
                    if (field.Text.Length > 0)
                        field.Text = field.Text.Remove(text.Length - 1);
                    break;
                default:
                    // The first digit after an operator replaces the shown operand instead of
                    // extending it, and it drops the applied-result marker.
                    if (_calcNeedsClear)
                    {
                        field.Text = string.Empty;
                        text = string.Empty;
                        _calcNeedsClear = false;
                        _resultValue = null;
                    }
                    // Allows at most two decimals. For "1.5" (length 3, separator at 1), 3-2 <= 1
                    // holds, giving "1.55". For "1.55", 4-2 <= 1 fails, so the digit is ignored.
                    // The action's integer value is appended as the digit text.
                    if (text.IndexOf(separator) == -1 || (text.Length - 2 <= text.IndexOf(separator)))
                        field.Text = text + (int)action;
                    break;
            }
        }

	    public void HandleCalcBtnClick(CalcAction action)
	    {
            Console.WriteLine("EditAmount View CalcBtn CLick " + action);
		    switch (action)
		    {
			    case CalcAction.Addition:
			    case CalcAction.Substraction:
			    case CalcAction.Multiplication:
			    case CalcAction.Division:
				    // The sign is updated before the operation because UpdateSignVisibility may
				    // consume _calcNeedsClear and copy _previousValue into _resultValue. For two
				    // operator presses in a row, this makes the second press only switch the
				    // operator.
				    UpdateSignVisibility(action);
                    PerformCalculatorOperation(action);
				    break;
			    case CalcAction.Percent:
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.PercentUsed);
                    UpdateSignVisibility(action);
				    PerfomPercentOperation();
				    break;
			    case CalcAction.Result:
				    UpdateSignVisibility(action, true);
				    PerfomResultOperation();
				    break;
		    }
	    }

	    private void PerformCalculatorOperation(CalcAction operation)
	    {
		    // Trace of 5 + 3 + 2 =: the first + stores 5. The second + applies 5+3, shows 8 and
		    // keeps 8 as the left operand. Then = applies 8+2 and shows 10.
		    var amountTextView = _crosscurrency ? _context.CurrentFocus as EditText : _amountEditText;
		    var amountText = amountTextView.Text;

		    var currValue = AmountValidator.GetDecimalValue(amountText);
		    if (currValue != null)
		    {
			    // A stored left operand with no result yet means the user typed a new right
			    // operand, so the pending operation is applied first; otherwise the shown number
			    // becomes the left operand.
			    if (_previousValue != null && _resultValue == null)
			    {
				    ApplyLastOperation(currValue.Value);
			    }
			    else
			    {
				    _previousValue = currValue;
			    }
			    _previousOperation = _currentOperation;
			    _currentOperation = operation;
			    _calcNeedsClear = true;
		    }
	    }

	    private void PerfomPercentOperation()
	    {
            var amountTextView = _crosscurrency ? _context.CurrentFocus as EditText : _amountEditText;
            var amountText = amountTextView.Text;

		    var currValue = AmountValidator.GetDecimalValue(amountText);
		    if (currValue == null)
		    {
			    return;
		    }

		    // With no left operand, or right after another percent, the value is simply divided by
		    // 100; for example, 50 % shows 0.5.
		    if (_previousValue == null || _previousValue == null || _previousOperation == CalcAction.Percent)
		    {
			    _resultValue = currValue / 100.0M;
		    }
		    else
		    {
			    switch (_currentOperation)
			    {
				    case CalcAction.Addition:
				    {
					    // For addition and subtraction, the percent is taken of the left operand:
					    // 200 + 10 % gives 200 + 2*10 = 220.
					    var lastPercentage = (_previousValue.Value/100M)*currValue;
					    _resultValue = _previousValue.Value + lastPercentage;
				    }
					    break;
				    case CalcAction.Substraction:
				    {
					    var lastPercentage = (_previousValue.Value/100M)*currValue;
					    _resultValue = _previousValue.Value - lastPercentage;
				    }
					    break;
				    case CalcAction.Multiplication:
				    {
					    // For multiplication and division, the right operand is used as a
					    // fraction: 200 × 10 % gives 20, and 200 ÷ 10 % gives 2000.
					    var lastPercentage = currValue/100M;
					    _resultValue = _previousValue.Value*lastPercentage;
				    }
					    break;
				    case CalcAction.Division:
				    {
					    if (currValue != 0)
					    {
						    var lastPercentage = currValue/100M;
						    _resultValue = _previousValue.Value/lastPercentage;
					    }
				    }
					    break;
				    case CalcAction.Percent:
					    _resultValue = (currValue/100.0M)*_previousValue.Value;
					    break;
				    default:
					    _resultValue = _previousValue.Value;
					    break;
			    }
		    }
		    // Both operations are marked Percent, so an immediate second percent press takes the
		    // plain /100 branch.
		    _currentOperation = CalcAction.Percent;
		    _previousOperation = _currentOperation;

		    var resultString = string.Empty;
		    if (_resultValue != null)
		    {
			    resultString = RoundDecimal(_resultValue.Value);
		    }

		    // An empty string means the rounding step overflowed, and the field is then left
		    // unchanged.
		    if (!string.IsNullOrEmpty(resultString))
		    {
				amountTextView.Text = resultString;
		    }
	    }

	    private void PerfomResultOperation()
	    {
            var amountTextView = _crosscurrency ? _context.CurrentFocus as EditText : _amountEditText;
            var amountText = amountTextView.Text;

            var currValue = AmountValidator.GetDecimalValue(amountText);
		    // A stored result (for example after a percent) is re-applied with the now Percent
		    // operation, which falls to the default branch and redisplays it. Otherwise, the
		    // pending operator is applied to the shown number if one exists.
		    if (_resultValue != null)
		    {
			    ApplyLastOperation(_resultValue.Value);
		    }
		    else if (currValue != null && _previousValue != null && _currentOperation != CalcAction.None)
		    {
			    ApplyLastOperation(currValue.Value);
		    }

		    // Clears the pending state after the result is shown, so the next operator press takes
		    // the shown number as a fresh left operand.
		    _currentOperation = CalcAction.None;
		    _previousValue = null;
		    _resultValue = null;
	    }

	    private void ResetCalculator()
	    {
		    _calcNeedsClear = false;
		    _previousValue = _resultValue = null;
		    _currentOperation = CalcAction.None;
	    }

	    private void ApplyLastOperation(decimal amount)
	    {
		    decimal result = 0;

		    try
		    {
			    switch (_currentOperation)
			    {
				    case CalcAction.Addition:
					    result = _previousValue.Value + amount;
					    break;
				    case CalcAction.Substraction:
					    result = _previousValue.Value - amount;
					    break;
				    case CalcAction.Multiplication:
					    result = _previousValue.Value*amount;
					    break;
				    case CalcAction.Division:
					    // Division by zero leaves result at 0, so the field shows 0.
					    if (amount != 0)
					    {
						    result = _previousValue.Value/amount;
					    }
					    break;
				    default:
					    result = amount;
					    break;
			    }
		    }
		    catch (OverflowException)
		    {
			    // On overflow, the left operand is kept as the shown value.
			    result = _previousValue.Value;
		    }

		    var resultString = RoundDecimal(result);

            var amountTextView = _crosscurrency ? _context.CurrentFocus as EditText : _amountEditText;
            
            if (!string.IsNullOrEmpty(resultString))
            {
                amountTextView.Text = resultString;
            }
		    // Storing the right operand marks the pending pair as applied; a digit press clears it
		    // again.
		    _resultValue = amount;
	    }

	    /// <summary>
	    /// Besides formatting, this sets _previousValue to the rounded value, which is how every
	    /// shown result becomes the next left operand.
	    /// </summary>
	    private string RoundDecimal(decimal result)
	    {
		    decimal temp;
		    try
		    {
			    // The multiplication by 100 can overflow for very large values; the empty string
			    // returned then tells callers to leave the field alone.
			    temp = result * 100M;
		    }
		    catch (OverflowException)
		    {
			    return string.Empty;
		    }
		    // Rounds to cents: 12.3456 becomes 1234.56, which rounds to 1235 and gives 12.35.
		    _previousValue = Math.Round(temp)/100M;

		    var resultString = _previousValue.Value.ToString(Text.CurrentCultureInfo);
		    // Zeros are trimmed only when a separator is present, so whole numbers like "100" keep
		    // their zeros.
		    if (resultString.Contains(Text.CurrentNumberFormat.NumberDecimalSeparator))
		    {
			    resultString = resultString.TrimEnd('0');
		    }

		    return resultString;
	    }

        public void InitWithTransaction(Transaction transaction)
        {        
            // The categories are looked up by the transaction's ids, and the same mode rule as
            // Init is applied before inflating.
            var sourceCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(transaction.SourceUid);

		    var destinationCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(transaction.DestinationUidVer2);

            _crosscurrency = sourceCategory.CurrencyId != destinationCategory.CurrencyId;
            _sourceCurrency = sourceCategory.CurrencyId;
            _destCurrency = destinationCategory.CurrencyId;

            Inflate(sourceCategory.CurrencyId, destinationCategory.CurrencyId);

            // In single-field mode both setters write one field, so the destination amount is the
            // one shown.
            SourceAmount = transaction.SourceAmount.ToString(Text.CurrentCultureInfo);
            DestinationAmount = transaction.DestinationAmount.ToString(Text.CurrentCultureInfo);	        
        }

        public void Update(Category sourceCategory, Category destinationCategory)
        {
            // Only the mode flag is recomputed; the inflated layout and currency fields stay as
            // they are.
            _crosscurrency = sourceCategory.CurrencyId != destinationCategory.CurrencyId;
        }

	    private void UpdateSignVisibility(CalcAction action, bool result = false)
	    {
		    switch (action)
		    {
			    case CalcAction.Addition:
				    _mathSign.SetImageResource(Resource.Drawable.ic_math_plus);
				    break;
			    case CalcAction.Substraction:
				    _mathSign.SetImageResource(Resource.Drawable.ic_math_minus);
				    break;
			    case CalcAction.Multiplication:
				    _mathSign.SetImageResource(Resource.Drawable.ic_math_cross);
				    break;
			    case CalcAction.Division:
				    _mathSign.SetImageResource(Resource.Drawable.ic_math_division);
				    break;
            case CalcAction.Percent:
                _mathSign.SetImageResource(Resource.Drawable.ic_math_percent);
                break;
            }
		
		    // The sign is hidden after Result and shown after any operator, including percent.
		    _mathSign.Visibility = result ? ViewStates.Gone : ViewStates.Visible;
		
		    // When an operator was just accepted, this consumes the clear flag. For another
		    // operator, the left operand is copied into _resultValue so PerformCalculatorOperation
		    // re-stores it instead of applying the operation. For Result, the result is dropped
		    // and the operation reset, so the following PerfomResultOperation applies nothing.
		    if (_calcNeedsClear)
		    {
			    _calcNeedsClear = false;
			    _resultValue = result ? null : _previousValue;
			    if (result)
			    {
				    _currentOperation = CalcAction.None;
			    }
		    }
	    }
    }
}
