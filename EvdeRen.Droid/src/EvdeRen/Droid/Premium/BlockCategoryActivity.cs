/*
 * Screen where the user picks which categories of one type (income or expense) stay free, up to a
 * limit. The category type arrives as an intent extra. The adapter gets its candidate list and its
 * limit from the limits object for that type, and tracks the selection itself. Each tap toggles
 * one category and refreshes the "chosen x/max" label and the Done button image. Done saves the
 * choice only when exactly the maximum number is selected: it first clears the free flag on every
 * candidate, then sets it on the selected ones. The full-version button opens the premium screen,
 * and a successful result closes this one.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Premium;
using EvdeRen.Logic.Categories;
using Evderen.Services.CommonLogic.Enums;
using Android.Runtime;
using Java.Lang;
using Logic.Categories;

namespace EvdeRen.Droid.Premium
{
    /// <summary>
    /// List adapter over the categories that can be blocked. Selection state lives in
    /// _selectedCategories, not in the row views.
    /// </summary>
    internal class BlockCategoryListViewAdapter : BaseAdapter<Category>
    {
        private List<Category> _categories;
        private List<Category> _selectedCategories;
        private Activity _context;
        private ICategoryUiController _categoryController;
        private CategoryType _viewType;
        private int _maxChosenCategories;
        private ICategoryLimitsFactory _categoryLimitsFactory;

        public BlockCategoryListViewAdapter(Activity context, CategoryType type)
        {
            _context = context;
            _categoryController = IoCContainer.Container.Resolve<ICategoryUiController>();
            _categoryLimitsFactory = IoCContainer.Container.Resolve<ICategoryLimitsFactory>();

            _categories = new List<Category>();
            _selectedCategories = new List<Category>();

            ICategoryLimits categoryLimits = _categoryLimitsFactory.FromType(type);

            _viewType = type;
            _categories = categoryLimits.GetCategoriesToBlock().ToList();
            // The list can never hold more categories than this count. It also serves as the exact
            // count that GetSelectedCategories requires.
            _maxChosenCategories = categoryLimits.GetMaxFreeCategoriesCount();
        }

        public int MaxChosenCategories
        {
            get
            {
                return _maxChosenCategories;
            }
        }

        public int GetChosenCount()
        {
            return _selectedCategories.Count;
        }

        public List<Category> GetSelectedCategories()
        {
            // Returns the list only when it is exactly full. With a maximum of 3, two selections
            // give null, which the Done handler treats as "not enough chosen".
            if (_selectedCategories.Count == _maxChosenCategories)
            {
                return _selectedCategories;
            }
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override Category this[int index]
        {
            get { return _categories[index]; }
        }

        public override int Count
        {
            get { return _categories.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // Rows are recycled, so a reused view must have all of its state set again below.
            if (view == null)
                view = _context.LayoutInflater.Inflate(Resource.Layout.BlockCategoryListViewItem, null);

            view.Tag = (Java.Lang.Object)position;

            TextView text = view.FindViewById<TextView>(Resource.Id.budgetRowTextCategory);
            text.Typeface = TypeFaces.GetTypeFace(_context, "Roboto-Medium.ttf");
            text.SetText(_categories[position].Name, TextView.BufferType.Normal);

            var categoryView = view.FindViewById<DisplayCoinView>(Resource.Id.buttonCategory);
            categoryView.SetCategory(_categories[position], ExpenseColor.Brown, false);

            CheckBox checkBox = view.FindViewById<CheckBox>(Resource.Id.check);
            // Selection is shown by the checkbox's visibility, not by its checked state. Checked
            // is always true, so a visible box always appears ticked.
            checkBox.Visibility = _selectedCategories.Contains(_categories[position]) ? ViewStates.Visible : ViewStates.Gone;
            checkBox.Checked = true;
            return view;
        }

        public void ToogleCategory(int index, View view)
        {
            Category category = _categories[index];
            CheckBox checkBox = view.FindViewById<CheckBox>(Resource.Id.check);
            checkBox.Checked = true;

            // A selected category is always removed. An unselected one is added only while there
            // is room, so once the list is full, tapping another category changes nothing.
            if (_selectedCategories.Contains(category))
            {
                checkBox.Visibility = ViewStates.Gone;
                _selectedCategories.Remove(category);
            }
            else
            {
                if (_selectedCategories.Count < _maxChosenCategories)
                {
                    checkBox.Visibility = ViewStates.Visible;
                    _selectedCategories.Add(category);
                }
            }
        }
    }

    [Activity(Theme = "@style/ThemeLight", Name = APP.PACKAGE + ".BlockCategoryActivity", LaunchMode = LaunchMode.SingleTop, ParentActivity = typeof(MainScreenActivity), ScreenOrientation = ScreenOrientation.Portrait)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = APP.PACKAGE + ".MainScreenActivity")]
    public class BlockCategoryActivity : CustomActivity
    {
        private TextView _headerText;
        private TextView _mainText;
        private TextView _selectedTextView;
        
        private ListView _categoriesListView;
        private ImageButton _buttonDone;

        private BlockCategoryListViewAdapter _adapter;
        private CategoryType _categoryType;

        private ICategoryUiController _categoryUiController;
        private ICategoryLimitsFactory categoryLimitsFactory;
        private IPremiumActivityIntentFactory premiumActivityIntentFactory; 

        public BlockCategoryActivity() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.BlockCategoryActivity);

            InitUI();

            _categoryUiController = IoCContainer.Container.Resolve<ICategoryUiController>();
            categoryLimitsFactory = IoCContainer.Container.Resolve<ICategoryLimitsFactory>();
            premiumActivityIntentFactory = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>();
        }

        private void InitUI()
        {
            // Defaults to Ignored when the extra is missing. Ignored matches neither branch below,
            // so the explanatory and selected-count texts are not set in that case.
            _categoryType = (CategoryType)Intent.GetIntExtra("bloc_category_type", (int)CategoryType.Ignored);

            _headerText = FindViewById<TextView>(Resource.Id.budgetHeaderText);
            _mainText = FindViewById<TextView>(Resource.Id.budgetTextView1);
            _selectedTextView = FindViewById<TextView>(Resource.Id.selectedHeaderText);

            _categoriesListView = FindViewById<ListView>(Resource.Id.listViewBudget);
            _buttonDone = FindViewById<ImageButton>(Resource.Id.backgroundSettingsDone);
            // The service fields are resolved in OnCreate after InitUI. They are read only inside
            // click handlers, which cannot run until OnCreate has returned.
            _buttonDone.Click += DoneButtonClicked;

            ImageButton backButton = FindViewById<ImageButton>(Resource.Id.backButton);
            backButton.Click += (sender, e) => Finish();

            Button buttonAddTag = FindViewById<Button>(Resource.Id.buttonAddTag);
            buttonAddTag.Text = Text.Current.FullVersionLbl;
            buttonAddTag.Click += (sender, e) =>
            {
                Intent intent = premiumActivityIntentFactory.Create(this, PremiumFromScreenEnum.IgnoredCategories);
                // Any Ok result closes this screen. OnActivityResult does not check the request
                // code.
                StartActivityForResult(intent, 9999);
            };

            _adapter = new BlockCategoryListViewAdapter(this, _categoryType);
            _categoriesListView.Adapter = _adapter;
            _categoriesListView.ItemClick += OnListItemClick;
            _buttonDone.SetImageResource(Resource.Drawable.go_to_button_small_white);

            _headerText.Text = Text.Current.NoPremiumLbl;

            if (_categoryType == CategoryType.Income)
            {
                _mainText.Text = Text.Current.ChooseIncomeLbl;
                _selectedTextView.Text = Text.Current.IncomesChoosenLbl;
            }
            if (_categoryType == CategoryType.Expense)
            {
                // Only the expense text is formatted with the limit. The income text is used as it
                // stands.
                _mainText.Text = string.Format(Text.Current.ChooseExpenseLbl, _adapter.MaxChosenCategories);
                _selectedTextView.Text = Text.Current.ExpensesChoosenLbl;
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok)
            {
                Finish();
            }
        }

        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _adapter.ToogleCategory(e.Position, e.View);

            var sectionLbl = _categoryType == CategoryType.Income 
                ? Text.Current.IncomesChoosenLbl
                : Text.Current.ExpensesChoosenLbl;

            // The label is followed by "chosen/max", for example "…2/3".
            _selectedTextView.Text = string.Format(sectionLbl + "{0}/{1}", _adapter.GetChosenCount(), _adapter.MaxChosenCategories);

            // The large button image signals that Done will now be accepted.
            if (_adapter.GetChosenCount() == _adapter.MaxChosenCategories)
            {
                _buttonDone.SetImageResource(Resource.Drawable.go_to_button_large_black);
            }
            else
            {
                _buttonDone.SetImageResource(Resource.Drawable.go_to_button_small_white);
            }
        }

        private void DoneButtonClicked(object sender, System.EventArgs e)
        {
            List<Category> selectedCategories = _adapter.GetSelectedCategories();
            if (selectedCategories != null)
            {
                ICategoryLimits categories = categoryLimitsFactory.FromType(_categoryType);
                List<Category> ignoreCategories = categories.GetCategoriesToBlock().ToList();
                // Every candidate is reset to not free first, so categories deselected in this
                // session lose their free state. Only then are the current selections marked free,
                // so this order must stay as it is.
                _categoryUiController.SetCategoriesFree(ignoreCategories, false);

                _categoryUiController.SetCategoriesFree(selectedCategories, true);

                Finish();
            }
            else
            {
                DialogHelper.ShowOkAlert(this, Text.Current.NotEnoughCategoriesAlert, string.Empty);
            }
        }
    }
}
