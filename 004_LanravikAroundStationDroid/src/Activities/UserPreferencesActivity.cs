/*
 * Shows a grid for the user's preference tags. On creation it copies the preferences from the
 * shared view model into a local list, or keeps the list empty when there are none. It then puts
 * the grid into multiple-choice modal mode.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.Bootstrap;
using Lanravik.AroundStation.Droid.Adapters;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "UserPreferencesActivity")]
    public class UserPreferencesActivity : FragmentActivityBase
    {
        /// <summary>
        /// Starts as an empty list, so it is never null even when the view model returns no
        /// preferences.
        /// </summary>
        List<SuggestionTag> preferenceList = new List<SuggestionTag>();

        public UserPreferencesViewModel ViewModel 
        {
            get 
            {
                return App.Locator.UserPreferences;
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.UserPreferencesLayout);

            // A null result leaves the empty list in place; otherwise the returned sequence is
            // copied into a new list.
            var preferences = ViewModel.GetPreferences();
            if (preferences != null)
                preferenceList = preferences.ToList();

            GridView gridView = FindViewById<GridView>(Resource.Id.gridview);
            // Multiple-modal mode lets several grid items be checked at once through a selection
            // action mode.
            gridView.ChoiceMode = ChoiceMode.MultipleModal;
            gridView.ItemClick += gridView_ItemClick;
        }

        void gridView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
        }
    }
}
