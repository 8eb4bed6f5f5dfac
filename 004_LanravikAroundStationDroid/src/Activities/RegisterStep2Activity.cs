/*
 * Runs the second registration step, which shows the suggestion tags of the shared
 * RegisterViewModel in a grid and lets the user toggle them. Each toggle adds or removes the tag
 * id in ViewModel.SuggestionTagsSelected and changes the cell background. In edit mode the
 * selection is preloaded from the current user's comma-separated tag ids. The adapter follows the
 * view model's tag collection through a CollectionChanged subscription that lasts until OnDestroy,
 * and Next runs GoToStep3Command.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Services;
using GalaSoft.MvvmLight.Messaging;
using Lanravik.AroundStation.Messages;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.Adapters;
using System.Collections.Specialized;
using System;
using System.Linq;
using Lanravik.AroundStation.Model;
using Android.Text;
using Java.Util;
using Android.Content.PM;
using Android.Support.V4.Content;
using Java.Text;
using GalaSoft.MvvmLight.Helpers;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "RegisterStep2Activity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RegisterStep2Activity : FragmentActivityBase
    {
        /// <summary>
        /// Its List is reassigned whenever the view model's tag collection changes.
        /// </summary>
        PreferenceListAdapter preferenceListAdapter;

        public RegisterViewModel ViewModel
        {
            get
            {
                return App.Locator.Register;
            }
        }

        #region layout objects

        Button nextButton;
        public Button NextButton
        {
            get
            {
                return nextButton ?? (nextButton = FindViewById<Button>(Resource.Id.nextButton));
            }
        }
        ImageButton backButton;
        public ImageButton BackButton
        {
            get
            {
                return backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.buttonBack));
            }
        }
        TextView titleText;
        public TextView TitleText
        {
            get
            {
                return titleText ?? (titleText = FindViewById<TextView>(Resource.Id.titleText));
            }
        }
        TextView interessiLabel;
        public TextView InteressiLabel
        {
            get
            {
                return interessiLabel ?? (interessiLabel = FindViewById<TextView>(Resource.Id.interessiLabel));
            }
        }
        GridView preferenceListView;
        public GridView PreferenceListView
        {
            get
            {
                return preferenceListView ?? (preferenceListView = FindViewById<GridView>(Resource.Id.PreferenceListView));
            }
        }

        #endregion

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Flurry.Analytics.FlurryAgent.LogEvent("RegisterStep2Page");
            SetContentView(Resource.Layout.RegisterStep2);
            TitleText.Text = ViewModel.TitleLabel;
            InteressiLabel.Text = ViewModel.Step2DescriptionLabel;
            NextButton.Text = ViewModel.NextButtonLabel;
            preferenceListAdapter = new PreferenceListAdapter(this);
            // The subscription comes before LoadSuggestionTags so that tags added while loading
            // reach the adapter.
            ViewModel.SuggestionTags.CollectionChanged += SuggestionTags_CollectionChanged;
            ViewModel.LoadSuggestionTags();
            PreferenceListView.Adapter = preferenceListAdapter;
            PreferenceListView.ItemClick += PreferenceListView_ItemClick;
            // Also assigned directly, to cover tags already in the collection when no change event
            // follows.
            preferenceListAdapter.List = ViewModel.SuggestionTags;
            if (ViewModel.CurrentUser != null)
            {
                TitleText.Text = ViewModel.EditProfileTitleLabel;
                if (ViewModel.CurrentUser.SuggestionTags != null)
                {
                    // Ids are parsed one by one and unparsable parts are skipped, so "3,7,x"
                    // selects tags 3 and 7.
                    var split = ViewModel.CurrentUser.SuggestionTags.Split(',');
                    // The shared set is cleared first, so re-entering this screen replaces the
                    // earlier selection instead of adding to it.
                    ViewModel.SuggestionTagsSelected.Clear();
                    foreach (var s in split)
                    {
                        int i = 0;
                        if(Int32.TryParse(s,out i))
                            ViewModel.SuggestionTagsSelected.Add(i);
                    }
                    // Lets the adapter draw the preloaded tags as selected.
                    preferenceListAdapter.SuggestionTagSelected = ViewModel.SuggestionTagsSelected;
                }
            }
            else
            {
                TitleText.Text = ViewModel.TitleLabel;
            }

            NextButton.SetCommand("Click", ViewModel.GoToStep3Command);
            BackButton.Click += BackButton_Click;
            HandleMessages(ViewModel);
        }

        protected override void OnStop()
        {
            base.OnStop();
            DehandleMessages(ViewModel);

        }

        protected override void OnRestart()
        {
            base.OnRestart();
            HandleMessages(ViewModel);
        }

        protected override void OnDestroy()
        {
            // The view model outlives this activity, so without unsubscribing it would keep
            // calling into this activity's adapter after destruction.
            ViewModel.SuggestionTags.CollectionChanged -= SuggestionTags_CollectionChanged;
            base.OnDestroy();
        }

        void BackButton_Click(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        void SuggestionTags_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            preferenceListAdapter.List = ViewModel.SuggestionTags;
        }

        void PreferenceListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The position indexes ViewModel.SuggestionTags, which is the collection given to the
            // adapter as its List.
            var elem = ViewModel.SuggestionTags[e.Position];
            // Toggles the tag. For example, if tag id 5 is already selected, it is removed and the
            // cell gets the plain background; otherwise it is added and the cell gets the bordered
            // one.
            if (ViewModel.SuggestionTagsSelected.Contains(elem.Id))
            {
                e.View.SetBackgroundResource(Resource.Drawable.rounder_edit_text);
                ViewModel.SuggestionTagsSelected.Remove(elem.Id);
            }
            else
            {
                e.View.SetBackgroundResource(Resource.Drawable.rounder_edit_text_border_selected);
                ViewModel.SuggestionTagsSelected.Add(elem.Id);
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }
    }
}
