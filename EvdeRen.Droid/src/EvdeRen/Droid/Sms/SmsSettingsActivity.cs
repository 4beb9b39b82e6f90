/*
 * Lists the user's SMS linkings, each tying an app account (category) to a bank sender and a card
 * or account number, and lets the user add, edit or delete them. The activity hosts a RecyclerView
 * backed by SmsSettingsAdapter, whose list ends with a placeholder card. The floating button opens
 * SmsSettingsWizardActivity, and tapping a card field opens SmsSettingsEditActivity. Both return
 * through OnActivityResult, which saves the change via ILinkingService and IBankService and asks
 * the adapter to refresh that linking by Uid.
 */
namespace EvdeRen.Droid.Sms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Graphics;
    using Android.OS;
    using Android.Runtime;
    using Android.Support.V4.View;
    using Android.Support.V7.Widget;
    using Android.Views;
    using Android.Widget;
    using Data.Categories;
    using Data.Sms;
    using Logic;
    using Logic.Categories;
    using Logic.Sms;

    [Activity(Name = "com.torrovan.evderen.material.SmsSettingsActivity", Theme = "@style/ThemeLight", LaunchMode = LaunchMode.SingleTop, ParentActivity = typeof(SettingsActivity), ScreenOrientation = ScreenOrientation.Portrait)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.SettingsActivity")]
    public class SmsSettingsActivity : CustomActivity
    {
        private const string Tag = "SmsSettingsActivity";

        private RecyclerView _recyclerView;
        private SmsSettingsAdapter _adapter;
        private ILinkingService _linkingService;
        private CardView _tutorialCardView;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.layout_sms_settings);

            _linkingService = IoCContainer.Container.Resolve <ILinkingService>();

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.tool_bar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            SupportActionBar.Title = Data.Text.Current.SmsSettingsTitle;

            _tutorialCardView = FindViewById<CardView>(Resource.Id.sms_settings_tutorial_card);
            var message = FindViewById<TextView>(Resource.Id.first_item_label);
            message.Text = Data.Text.Current.SmsSettingsNoLinkingTutorial;

            _recyclerView = FindViewById <RecyclerView>(Resource.Id.sms_settings_recycler_view);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            _recyclerView.SetItemAnimator(new DefaultItemAnimator());
                
            _adapter = new SmsSettingsAdapter(this);
            // The adapter raises Update after a deletion, so the tutorial card can reappear once
            // the last real linking is removed.
            _adapter.Update += UpdateTutorialCardVisibility;
            _recyclerView.SetAdapter(_adapter);

            var addSmsBankFab = FindViewById<Android.Support.Design.Widget.FloatingActionButton>(Resource.Id.sms_settings_add_smsbank);
            addSmsBankFab.Click += OnAddNewSmsBankSettings;
        }

        protected override void OnResume()
        {
            base.OnResume();
            
            // Android delivers OnActivityResult before OnResume, so this also accounts for a
            // linking just added from the wizard.
            UpdateTutorialCardVisibility();
        }

        private void UpdateTutorialCardVisibility()
        {
            // A count of 1 means only the placeholder is present, so there are no linkings; one
            // linking plus the placeholder gives 2 and hides the card.
            _tutorialCardView.Visibility = _adapter.ItemCount == 1 ? ViewStates.Visible : ViewStates.Gone;
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            
            switch (requestCode)
            {
                // Reads the linking id plus category, bank address and card number from the
                // result, passes all of them to the update, then reloads that row.
                case (int) RequestCode.EditSmsNotification:
                {
                    if (resultCode == Result.Ok)
                    {
                        UpdateLinking(data.GetStringExtra(S.SmsSettingsLinkingId),
                          data.GetStringExtra(S.SmsSettingsWizardCategoryUid),
                          data.GetStringExtra(S.SmsSettingsWizardBankAddress),
                          data.GetStringExtra(S.SmsSettingsWizardCardNumber));

                        _adapter.UpdateItem(data.GetStringExtra(S.SmsSettingsLinkingId));
                    }
                }
                break;

                case (int) RequestCode.SmsSettingsWizardActivity:
                    {
                        if (resultCode == Result.Ok)
                        {
                            // A new linking's Uid is not in the adapter list yet, so UpdateItem
                            // inserts it at the top.
                            var linking = CreateLinking(data.GetStringExtra(S.SmsSettingsWizardCategoryUid), 
                                data.GetStringExtra(S.SmsSettingsWizardBankAddress),
                                data.GetStringExtra(S.SmsSettingsWizardCardNumber));

                            _adapter.UpdateItem(linking.Uid);
                        }
                    }

                break;

                default:
                    base.OnActivityResult(requestCode, resultCode, data);
                break;
            }
        }

        /// <summary>
        /// The bank is looked up or created from the sender phone number first, because the linking
        /// stores the bank's Uid rather than the number.
        /// </summary>
        private void UpdateLinking(string linkingId, string categoryUid, string bankPhoneNumber, string cardNumber)
        {
            var bankService = IoCContainer.Container.Resolve<IBankService>();
            var bank = bankService.CreateBankIfNeeded(bankPhoneNumber);

            _linkingService.Update(linkingId, categoryUid, bank.Uid, cardNumber);
        }

        private Linking CreateLinking(string categoryUid, string bankPhoneNumber, string cardNumber)
        {
      
            Trace.Print(Tag, string.Format("uid {0}, bankAddress {1}, cardNumber {2}", categoryUid, bankPhoneNumber, cardNumber));

            var bankService = IoCContainer.Container.Resolve<IBankService>();
            var bank = bankService.CreateBankIfNeeded(bankPhoneNumber);

            return IoCContainer.Container.Resolve <ILinkingService>().Create(categoryUid, bank.Uid ,cardNumber);
        }

        /// <summary>
        /// Logs the tap, then opens the creation wizard; its result arrives in OnActivityResult
        /// under the SmsSettingsWizardActivity request code.
        /// </summary>
        private void OnAddNewSmsBankSettings(object sender, EventArgs e)
        {
            IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.FabSettingsNewSms);

            var intent = new Intent(this, typeof(SmsSettingsWizardActivity));
            StartActivityForResult(intent, (int) RequestCode.SmsSettingsWizardActivity);
        }
    }

    /// <summary>
    /// Holds the linkings loaded from ILinkingService plus one default-constructed Linking at the
    /// end, which GetItemViewType maps to the placeholder card. Rows are re-read from the service
    /// when bound or edited, so the list mainly tracks order and Uids.
    /// </summary>
    public class SmsSettingsAdapter : RecyclerView.Adapter
    {
        private const string Tag = "SmsSettingsAdapter";

        private List<Linking> _items;
        private IBankService _bankService;
        private ICategoryUiController _categoryController;
        private ILinkingService _linkingService;
        private Activity _context;
       
        public event Action Update = () => { };

        public SmsSettingsAdapter(Activity context)
        {
            _context = context;

            _linkingService = IoCContainer.Container.Resolve<ILinkingService>();
            _bankService = IoCContainer.Container.Resolve<IBankService>();
            _categoryController = IoCContainer.Container.Resolve<ICategoryUiController>();

            _items = _linkingService.SelectAll().ToList();
            _items.Add(new Linking()); // append dummy linking card for layout
        }

        public override int GetItemViewType(int position) {
            // Only the last position is the placeholder: with 3 linkings, Count is 4 and position
            // 3 gets DummyLine. Inserting new linkings at index 0 keeps the placeholder last.
            return position == _items.Count - 1 ? (int)SmsCardType.DummyLine : (int)SmsCardType.Editable;
        }
        
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var smsCardHolder = holder as SmsCardViewHolder;

            if (smsCardHolder != null)
            {
                // Each bind reloads the linking by Uid, so values changed in the edit screen
                // appear without patching the cached copy.
                _items[position] = _linkingService.Find(_items[position].Uid);
                smsCardHolder.CategoryNameValue.Text = _categoryController.Get(_items[position].CategoryUid).Name;
                smsCardHolder.BankNameValue.Text = _bankService.FindByUid(_items[position].BankUid).Name;
                smsCardHolder.CardNumberValue.Text = _items[position].Number;

                smsCardHolder.CategoryNameHeader.Text = Data.Text.Current.SmsCardEvdeRenAccount;
                smsCardHolder.BankNameHeader.Text = Data.Text.Current.SmsCardSource;
                smsCardHolder.CardNumberHeader.Text = Data.Text.Current.SmsCardCardOrAccountNumber;

                smsCardHolder.DeleteBtn.Text = Data.Text.Current.Delete;

                // View holders are recycled, so handlers are attached only on the first bind;
                // adding them on every bind would fire one click several times.
                if (!smsCardHolder.CategoryLayout.HasOnClickListeners)
                {
                    // The handler reads AdapterPosition at click time rather than the bind-time
                    // position, so it still points at the right row after rows above it are
                    // inserted or removed.
                    smsCardHolder.CategoryLayout.Click += (sender, e) => OnAccountLayoutClick(smsCardHolder.AdapterPosition);
                }
                        
                if (!smsCardHolder.BankLayout.HasOnClickListeners)
                {
                    smsCardHolder.BankLayout.Click += (sender, e) => OnBankLayoutClick(smsCardHolder.AdapterPosition);
                }
                        
                if (!smsCardHolder.CardLayout.HasOnClickListeners)
                {
                    smsCardHolder.CardLayout.Click += (sender, e) => OnCardLayoutClick(smsCardHolder.AdapterPosition);
                }
                        
                if (!smsCardHolder.DeleteBtn.HasOnClickListeners)
                {
                    smsCardHolder.DeleteBtn.Click += (sender, e) => OnDeleteBtnClick(smsCardHolder.AdapterPosition);
                }
            }
        }
                             
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder viewHolder;

            // Any type other than Editable, meaning the placeholder, gets the dummy layout and a
            // holder with no bound views.
            if (viewType == (int)SmsCardType.Editable)
            {
                var view = LayoutInflater.FromContext(parent.Context)
                    .Inflate(Resource.Layout.layout_sms_settings_list_item, parent, false);

                viewHolder = new SmsCardViewHolder(view);

            }
            else
            {
                var view = LayoutInflater.FromContext(parent.Context)
                    .Inflate(Resource.Layout.layout_sms_settings_list_item_dummy, parent, false);

                viewHolder = new DummyLineViewHolder(view);
            }

            return viewHolder;
        }
        
        public override int ItemCount { get { return _items.Count; } }

        private void OnAccountLayoutClick(int index) 
        {
            StartEditIntent(SmsWizardScreen.Category, index);
        }

        private void OnBankLayoutClick(int index) {
            StartEditIntent(SmsWizardScreen.Bank, index);
        }

        private void OnCardLayoutClick(int index)
        {
            StartEditIntent(SmsWizardScreen.Number, index);
        }

        /// <summary>
        /// AdapterPosition is -1 when the holder has no current position, such as during a pending
        /// removal, so such taps are ignored. The extras carry the field to open first plus the
        /// linking's current values, and the bank phone number is added only when its bank is
        /// found. The result returns to the hosting activity under EditSmsNotification.
        /// </summary>
        private void StartEditIntent(SmsWizardScreen screen, int index)
        {
            if (index == -1)
                return;

            _items[index] = _linkingService.Find(_items[index].Uid);
            var intent = new Intent(_context, typeof (SmsSettingsEditActivity));
            intent.PutExtra(S.SmsSettingsWizardScreen, (int) screen);
            intent.PutExtra(S.SmsSettingsLinkingId, _items[index].Uid);
            intent.PutExtra(S.SmsSettingsWizardCategoryUid, _items[index].CategoryUid);
            intent.PutExtra(S.SmsSettingsWizardCardNumber, _items[index].Number);

            var bank = _bankService.FindByUid(_items[index].BankUid);

            if(bank != null)
                intent.PutExtra(S.SmsSettingsWizardBankAddress, bank.PhoneNumber);

            _context.StartActivityForResult(intent, (int) RequestCode.EditSmsNotification);
        }

        /// <summary>
        /// Applies the same -1 guard, deletes the linking from storage, removes its row with an
        /// animated NotifyItemRemoved, then raises Update so the activity rechecks the tutorial
        /// card. E.g. deleting the only linking leaves a count of 1, and the tutorial shows.
        /// </summary>
        private void OnDeleteBtnClick(int index)
        {
            if (index == -1)
                return;

            Trace.Print(Tag, "OnDeleteBtnClick");

            IoCContainer.Container.Resolve<ILinkingService>().Delete(_items[index]);

            _items.RemoveAt(index);
            NotifyItemRemoved(index);

            Update();
        }
        
        /// <summary>
        /// Replaces the row whose Uid matches or, if none does, inserts the freshly loaded linking
        /// at the top. NotifyDataSetChanged rebinds every row, which also reloads each one from the
        /// service.
        /// </summary>
        public void UpdateItem(string linkingId)
        {
            var existLinkingIndex = _items.FindIndex(l => l.Uid == linkingId);
            var linking = _linkingService.Find(linkingId);

            if (existLinkingIndex != -1)
            {
                _items[existLinkingIndex] = linking;
            }
            else
            {
                _items.Insert(0, linking);
            }
            
            NotifyDataSetChanged();
        }
    }

    /// <summary>
    /// Looks up the card's value labels, header labels, tappable field rows and delete button once
    /// per inflated view, so later binds can reuse them.
    /// </summary>
    public class SmsCardViewHolder : RecyclerView.ViewHolder
    {
        public SmsCardViewHolder(View itemView) : base(itemView) {
            CategoryNameValue = itemView.FindViewById<TextView>(Resource.Id.account_name_data);
            BankNameValue = itemView.FindViewById<TextView>(Resource.Id.bank_name_data);
            CardNumberValue = itemView.FindViewById<TextView>(Resource.Id.card_number_data);
            
            CategoryNameHeader = itemView.FindViewById<TextView>(Resource.Id.account_name_label);
            BankNameHeader = itemView.FindViewById<TextView>(Resource.Id.bank_name_label);
            CardNumberHeader = itemView.FindViewById<TextView>(Resource.Id.card_number_label);

            CategoryLayout = itemView.FindViewById<LinearLayout>(Resource.Id.account_name_layout);
            BankLayout = itemView.FindViewById<LinearLayout>(Resource.Id.bank_name_layout);
            CardLayout = itemView.FindViewById<LinearLayout>(Resource.Id.card_number_layout);

            DeleteBtn = itemView.FindViewById<Button>(Resource.Id.delete_btn);
        }

        public TextView CategoryNameValue { get; set; }

        public TextView BankNameValue { get; set; }

        public TextView CardNumberValue { get; set; }

        public TextView CategoryNameHeader { get; set; }

        public TextView BankNameHeader { get; set; }

        public TextView CardNumberHeader { get; set; }

        public LinearLayout CategoryLayout { get; set; }

        public LinearLayout BankLayout { get; set; }

        public LinearLayout CardLayout { get; set; }

        public Button DeleteBtn { get; set; }
    }

    /// <summary>
    /// Placeholder row holder; the dummy layout needs no view lookups, and OnBindViewHolder skips
    /// it.
    /// </summary>
    public class DummyLineViewHolder : RecyclerView.ViewHolder {
        public DummyLineViewHolder(View itemView) : base(itemView) {
        }
    }
}
