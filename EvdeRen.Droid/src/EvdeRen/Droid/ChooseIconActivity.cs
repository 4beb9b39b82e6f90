/*
 * Shows a sideways-scrolling grid of category icon names for one category type and returns the
 * tapped one to the caller. OnCreate resolves the icon-name factory first, then reads the category
 * type from the launching intent and passes it to InitUI, which relies on the factory already
 * being set. InitUI tints the status bar, toolbar and list by type, fetches the icon names for
 * that type, and wires the adapter's click event to finish the activity with the chosen name.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data;
using EvdeRen.Droid.Classes._Activities.EditCategoryScreen;
using EvdeRen.Logic;
using Logic.Categories;

namespace EvdeRen.Droid
{
    [Activity ( Name = "com.torrovan.evderen.material.ChooseIconActivity", Theme = "@style/ThemeLight",
        ParentActivity = typeof(EditCategoryActivity), LaunchMode = Android.Content.PM.LaunchMode.SingleTop )]
    [MetaData ( "android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.EditCategoryActivity" )]
    public class ChooseIconActivity : CustomActivity
    {
        /// <summary>
        /// Passed as the span count of a horizontal GridLayoutManager, where spans are rows, so
        /// icons fill five rows and scroll sideways in columns.
        /// </summary>
        private const int rowsPerPage = 5;
        private ICategoryIconNamesFactory categoryIconNamesFactory;
        
        protected override void OnCreate( Bundle bundle )
        {
            base.OnCreate( bundle );
            ResolveDependecies ();
            // The type arrives as an int extra and is cast back to the enum; a caller that omits
            // it gets the Income palette and the Income icons.
            CategoryType type = ( CategoryType )Intent.GetIntExtra ( "ChooseIconExtra_CategoryType", ( int )CategoryType.Income );
            InitUI ( type );
        }

        private void ResolveDependecies ()
        {
            categoryIconNamesFactory = IoCContainer.Container.Resolve <ICategoryIconNamesFactory> ();
        }
        
        protected void InitUI ( CategoryType type )
        {
            SetContentView ( Resource.Layout.SelectIconScreen );
            
            RecyclerView iconsList = FindViewById<RecyclerView> ( Resource.Id.iconsList );
            Color secondaryColor;
            // Each type maps to a light colour for the list and toolbar and a darker one for the
            // status bar. The three expense types share green, and any value not listed also falls
            // back to green.
            switch ( type )
            {
            case CategoryType.Income:
                secondaryColor = Resources.GetColor(Resource.Color.light_blue);
                SetStatusBarColor ( Resources.GetColor ( Resource.Color.blue ) );
                break;
            case CategoryType.CustomExpense:
            case CategoryType.ExpenseDefault:
            case CategoryType.ExpenseRelatedCustom:
                secondaryColor = Resources.GetColor(Resource.Color.light_green);
                SetStatusBarColor ( Resources.GetColor ( Resource.Color.green ) );
                break;
            case CategoryType.Revenue:
                secondaryColor = Resources.GetColor(Resource.Color.cherry_pink);
                SetStatusBarColor ( Resources.GetColor ( Resource.Color.cherry_pink_dark ) );
                break;
            case CategoryType.Transfer:
                secondaryColor = Resources.GetColor(Resource.Color.light_orange);
                SetStatusBarColor ( Resources.GetColor ( Resource.Color.orange ) );
                break;
            default:
                secondaryColor = Resources.GetColor(Resource.Color.light_green);
                SetStatusBarColor ( Resources.GetColor ( Resource.Color.green ) );
                break;
            }
            iconsList.SetBackgroundColor(secondaryColor);
            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar> ( Resource.Id.Toolbar );
            toolbar.SetBackgroundColor(secondaryColor);
            SetSupportActionBar ( toolbar );
            SupportActionBar.SetDisplayHomeAsUpEnabled ( true );
            SupportActionBar.Title = Text.Current.ChooseIcon;
            int itemHeight = MultipleScreens.ItemHeight - ( int )( MultipleScreens.ItemHeight * 0.1f );    //  10% smaller than other ones;
            // Materialised into a list because the click handler below indexes it by position, and
            // the adapter gets the same list, so the positions line up.
            List<string> icons = categoryIconNamesFactory.FromType(type).GetIcons().ToList();
            SelectIconRecyclerViewAdapter adapter = new SelectIconRecyclerViewAdapter(icons);
            // Returns the icon name, not its position, under ChooseIconResultExtra_Icon with
            // Result.Ok, then closes; leaving any other way sets no result here.
            adapter.IconClicked += ( position ) =>
            {
                Intent result = new Intent();
                result.PutExtra ( "ChooseIconResultExtra_Icon", icons[position] );
                this.SetResult ( Result.Ok, result );
                this.Finish ();
            };
            iconsList.SetLayoutManager ( new GridLayoutManager ( this, rowsPerPage, LinearLayoutManager.Horizontal, false ) );
            iconsList.SetAdapter ( adapter );
        }
    }
}
