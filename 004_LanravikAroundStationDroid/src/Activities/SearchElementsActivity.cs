/*
 * Runs a search page. Every text change, the search button, the keyboard's search action and each
 * resume send the current text to the search view model, whose SearchedElements collection feeds
 * the result list. The list shows a label when it has no items, and a tap opens the page for the
 * tapped result through the view model's command. The view model comes from the locator and
 * outlives the activity, so the collection handler is removed on destroy.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Collections.Specialized;
using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using Flurry.Analytics;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Droid.Adapters;
using Lanravik.AroundStation.Droid.Infrastructure;
using Android.Text;
using Android.Views.InputMethods;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "SearchElementsActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SearchElementsActivity : FragmentActivityBase
    {
        private ImageButton backButton;
        private ImageButton searchButton;
        private EditText cercaText;
        private TextView emptyResultLabel;

        private ListView listView;
        private SearchElementListAdapter searchElementAdapter;
        private SearchViewModel viewModel => App.Locator.Search;
        
        public FragmentNavigationService Nav => (FragmentNavigationService)ServiceLocator.Current.GetInstance<INavigationService>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            FlurryAgent.LogEvent("SearchPage");

            SetContentView(Resource.Layout.Search);

            this.CercaText.Hint = this.viewModel.SearchHintLabel;
            this.EmptyResultLabel.Text = this.viewModel.EmptyResultLabel;

            listView = FindViewById<ListView>(Resource.Id.listView);
            searchElementAdapter = new SearchElementListAdapter(this, viewModel);
            // The handler hands the adapter the collection again on each change, which keeps the
            // rows in step with the view model.
            viewModel.SearchedElements.CollectionChanged += SearchedElements_CollectionChanged;
            listView.Adapter = searchElementAdapter;
            searchElementAdapter.List = viewModel.SearchedElements;

            listView.ItemClick += listView_ItemClick;

            BackButton.Click += BackButton_Click;
            CercaText.TextChanged += CercaText_TextChanged;
            CercaText.EditorAction += CercaText_EditorAction;
            SearchButton.Click += SearchButton_Click;

            TextView TxtNoResults = FindViewById<TextView>(Resource.Id.emptyResultLabel);
            // The ListView shows this view instead of rows whenever the adapter reports no items;
            // it is the same view as EmptyResultLabel.
            listView.EmptyView = TxtNoResults;
        }

        /// <summary>
        /// Hides the keyboard, then searches the current text.
        /// </summary>
        private void SearchButton_Click(object sender, System.EventArgs e)
        {
            InputMethodManager imm = (InputMethodManager)GetSystemService(Activity.InputMethodService);
            imm.HideSoftInputFromWindow(this.CercaText.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);

            viewModel.SearchElements(this.CercaText.Text);
        }

        private void CercaText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // The keyboard is hidden for any editor action, but only the search action runs a
            // search; the text has already been searched as it was typed.
            InputMethodManager imm = (InputMethodManager)GetSystemService(Activity.InputMethodService);
            imm.HideSoftInputFromWindow(this.CercaText.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Search)
            {
                
                viewModel.SearchElements(this.CercaText.Text);
            }
        }
        
		protected override void OnDestroy()
		{
			viewModel.SearchedElements.CollectionChanged -= SearchedElements_CollectionChanged;
			base.OnDestroy();
		}

		protected override void OnResume()
		{
			base.OnResume();
			// Re-runs the search with the text still in the field, so the results are refreshed
			// when the page comes back to the foreground.
			viewModel.SearchElements(this.CercaText.Text);
		}

		private void CercaText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Searches on every edit, including when the field becomes empty.
            viewModel.SearchElements(this.CercaText.Text);
        }

        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The tapped position indexes SearchedElements, the adapter's own list, and that
            // element is passed as the command parameter.
            viewModel.GoToPageCommand.Execute(viewModel.SearchedElements[e.Position]);
        }

        private void SearchedElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            searchElementAdapter.List = viewModel.SearchedElements;
        }

        private void BackButton_Click(object sender, System.EventArgs e)
        {
            // Behaves the same as the system back key.
            this.OnBackPressed();
        }

        /// <summary>
        /// These view lookups are cached once found and must be read after SetContentView.
        /// </summary>
        public ImageButton BackButton => backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.backButton));
        public ImageButton SearchButton => searchButton ?? (searchButton = FindViewById<ImageButton>(Resource.Id.searchButton));
        public EditText CercaText => cercaText ?? (cercaText = FindViewById<EditText>(Resource.Id.cercaText));
        public TextView EmptyResultLabel => emptyResultLabel ?? (emptyResultLabel = FindViewById<TextView>(Resource.Id.emptyResultLabel));
    }
}
