/*
 * Shows promotions from the PromotionViewModel as a list and, on request, as a station map that
 * StationMap builds from the same promotions, stores and maps. OnCreate subscribes to Promotions
 * changes, loads the promotions, stores and maps, binds the adapter, and wires the buttons. It
 * then builds the StationMap, reads the navigation parameter and starts a clock loop. Three panels
 * replace one another by visibility: the list with its map button, the map overlay, and the
 * floor-choice overlay. OnDestroy sets the destroyed flag, which ends the clock thread, and
 * removes the collection subscription.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

using CommonServiceLocator;

using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.ViewModels;

using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.Adapters;

using System.Collections.Specialized;

using GalaSoft.MvvmLight.Views;

using Messages = Lanravik.AroundStation.Messages;

using Lanravik.AroundStation.Droid.ComponentsUtility;

using System.Threading;

using Android.Graphics;

using IT.Norlarix.Android.Library.Imagezoom;

using Flurry.Analytics;

using Android.Content.PM;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "PromotionListActivity", Theme = "@android:style/Theme.NoTitleBar",  ScreenOrientation = ScreenOrientation.Portrait)]
    public class PromotionListActivity : FragmentActivityBase
    {
        private ImageButton backButton;
		private bool fromAlert = false;
        private PromotionListAdapter promotionAdapter;
        private ListView  listView;
        private TextView timeText;
		private TextView promozioniLabel;

		/* Layout Map */
		private RelativeLayout  currentFloorButton;
		private TextView currentFloorText;
		private ImageButton closeMap;
		private RelativeLayout  overlayMap;
		private RelativeLayout  overlayLayoutMap;
		private TextView chooseFloorLabel;
		private ImageViewTouch imageMap;
		private StationMap stationMap;
		private ImageButton goToMapButton;
		private ImageButton closeOverlayLayoutMapButton;
		/// <summary>
		/// This flag is volatile so that the pool thread running the clock loop sees the write made
		/// on the UI thread in OnDestroy.
		/// </summary>
		private volatile bool destroyed;

        public PromotionListActivity()
        {
        }

        public PromotionViewModel ViewModel
        {
            get
            {
                return App.Locator.Promotion;
            }
        }

        public FragmentNavigationService Nav
        {
            get
            {
                return (FragmentNavigationService)ServiceLocator.Current.GetInstance<INavigationService>();
            }
        }

		protected override void OnCreate (Android.OS.Bundle bundle)
		{
			base.OnCreate(bundle);

            FlurryAgent.LogEvent ("PromotionsPage");

			SetContentView(Resource.Layout.PromotionList);

			// The label is read after SetContentView because the lazy getters use FindViewById,
			// which finds nothing before the layout is set.
			PromozioniLabel.Text = ViewModel.PromotionsLabel;

			listView = FindViewById<ListView>(Resource.Id.promotionListView);
			promotionAdapter = new PromotionListAdapter (this, ViewModel.ExpiryLabel);
			// The subscription comes before the three Load calls, so changes raised during loading
			// reach the adapter.
			ViewModel.Promotions.CollectionChanged += Promotions_CollectionChanged;

			ViewModel.LoadPromotions ();
			ViewModel.LoadStores ();
			ViewModel.LoadMaps ();

            listView.Adapter = promotionAdapter;

            // The list is assigned directly as well, in case loading raises no change event.
            promotionAdapter.List = ViewModel.Promotions;

            listView.ItemClick += listView_ItemClick;

			BackButton.Click += BackButton_Click;
			GoToMapButton.Click += GoToMapButton_Click;
			CloseMap.Click += CloseMap_Click;
			CurrentFloorButton.Click += CurrentFloorButton_Click;
			CloseOverlayLayoutMapButton.Click += CloseOverlayLayoutMapButton_Click;

			ChooseFloorLabel.Text = this.ViewModel.FloorSelectionLabel;

			// StationMap gets the view model's Promotions, Stores and Maps, the promotion detail
			// command, and the same overlay, image and floor views that this activity's getters
			// cache. As a result, the map and the click handlers here act on one set of views. The
			// display density comes from the system DisplayMetrics.
			stationMap = new StationMap (this, null, ViewModel.Promotions, ViewModel.Stores, ViewModel.Maps, ViewModel.GotoPromotionDetailCommand, null, null, this, OverlayMap, ImageMap, OverlayLayoutMap, CurrentFloorText, CurrentFloorButton, CloseOverlayLayoutMapButton, StationMap.IndicationTypes.Promotions, null, Android.Content.Res.Resources.System.DisplayMetrics.Density, Resource.Drawable.CrownIcon, Resource.Drawable.SelectedCrownIcon, null, null, true, string.Empty, string.Empty);

			// The parameter is removed from the navigation service when it is read. A string array
			// whose first element is "fromAlert" makes the back button go home.
			object parameter = Nav.GetAndRemoveParameter (Intent);
			if (parameter != null && parameter is string && parameter.ToString () == "promotions_map") {
			} 
			if (parameter != null && parameter.GetType () == typeof(string[]))
				fromAlert = (parameter as string [])[0] == "fromAlert";

			// The clock refreshes on a pool thread every 5 seconds and writes to the view on the
			// UI thread. The format gives, for example, "14.05". The loop ends once the activity
			// is destroyed.
			ThreadPool.QueueUserWorkItem (o => {
				// The flag is checked once per pass, so the thread can sleep for up to 5 seconds
				// after OnDestroy before it exits.
				while (!destroyed) {
					RunOnUiThread (() => {
						TimeText.Text = DateTime.Now.ToString ("HH.mm");
					});
					Thread.Sleep (5000);
				}
			});
		}

		protected override void OnDestroy ()
		{
			// The flag is set before base.OnDestroy so that the loop stops queueing UI updates as
			// early as possible.
			destroyed = true;
			ViewModel.Promotions.CollectionChanged -= Promotions_CollectionChanged;
			base.OnDestroy ();
		}

		/// <summary>
		/// Closing the floor-choice overlay returns to the map overlay, not to the list.
		/// </summary>
		private void CloseOverlayLayoutMapButton_Click (object sender, EventArgs e)
		{
			OverlayLayoutMap.Visibility = ViewStates.Gone;
			OverlayMap.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// A synthetic Up event at (0,0), whose event time is 100 ms after its down time, is sent
		/// to ImageMap before the map overlay is shown. After that the list and the map button are
		/// hidden.
		/// </summary>
		private void GoToMapButton_Click (object sender, EventArgs e)
		{
			// Simulate action up event
			long downTime = SystemClock.UptimeMillis();
			long eventTime = SystemClock.UptimeMillis() + 100;
			float x = 0.0f;
			float y = 0.0f;
			// List of meta states found here:     developer.android.com/reference/android/view/KeyEvent.html#getMetaState()
			MetaKeyStates metaState = MetaKeyStates.AltLeftOn;
			MotionEvent motionEvent = MotionEvent.Obtain(
				downTime, 
				eventTime,
				MotionEventActions.Up, 
				x, 
				y, 
				metaState
			);
			ImageMap.DispatchTouchEvent(motionEvent);

			listView.Visibility = ViewStates.Gone;
			GoToMapButton.Visibility = ViewStates.Gone;
			OverlayMap.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// This reverses GoToMapButton_Click: the map overlay is hidden and the list and map button
		/// appear again.
		/// </summary>
		private void CloseMap_Click (object sender, EventArgs e)
		{
			OverlayMap.Visibility = ViewStates.Gone;
			listView.Visibility = ViewStates.Visible;
			GoToMapButton.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// The map overlay and the floor-choice overlay replace each other here, and
		/// CloseOverlayLayoutMapButton_Click swaps them back.
		/// </summary>
		private void CurrentFloorButton_Click (object sender, EventArgs e)
		{
			OverlayMap.Visibility = ViewStates.Gone;
			OverlayLayoutMap.Visibility = ViewStates.Visible;
		}


		private void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			var listView = sender as ListView;

			// CurrentPromotion is set first, so TapPromotion receives the Id of the tapped item.
			// When TapPromotion returns true, the adapter redraws before the detail command
			// navigates away.
			this.ViewModel.CurrentPromotion = ViewModel.Promotions[e.Position];

			if( this.ViewModel.TapPromotion(this.ViewModel.CurrentPromotion.Id ))
				this.promotionAdapter.NotifyDataSetChanged ();
			
			this.ViewModel.GotoPromotionDetailCommand.Execute (null);
		}


		private void Promotions_CollectionChanged (object sender, NotifyCollectionChangedEventArgs e)
		{
			// The adapter is null after the back button runs, so change events that arrive after
			// that point are ignored and not rebuilt.
			if (promotionAdapter != null)
				promotionAdapter.List = ViewModel.Promotions;
		}

		private void BackButton_Click (object sender, System.EventArgs e)
		{
			listView = null;
			// The map is disposed and the adapter's list is cleared before both references are
			// dropped. The null checks let a second tap skip work that is already done.
			if (stationMap != null) {
				stationMap.Dispose ();
				stationMap = null;
			}
			if (promotionAdapter != null) {
				promotionAdapter.List.Clear ();
				promotionAdapter = null;
			}
			GC.Collect ();
			if (fromAlert)
				ViewModel.GotoHomePageCommand.Execute (null);
			else
				OnBackPressed ();
		}
			
        #region property accessor gui

        /// <summary>
        /// Each view getter below looks its view up once with FindViewById and caches it. A null
        /// result is not kept, so the next call looks it up again.
        /// </summary>
        public ImageButton BackButton
		{
			get
			{
				if (this.backButton == null)
				{
					this.backButton = this.FindViewById<ImageButton>(Resource.Id.backButton);
				}

				return this.backButton;
			}
		}

        /// <summary>
        /// The clock loop calls this getter only inside RunOnUiThread, so the lookup and the
        /// caching happen on the UI thread.
        /// </summary>
        public TextView TimeText
        {
            get
            {
                if (this.timeText == null)
                {
                    this.timeText = this.FindViewById<TextView>(Resource.Id.timeText);
                }

                return this.timeText;
            }
        }

		public TextView PromozioniLabel
		{
			get
			{
				if (this.promozioniLabel == null)
				{
					this.promozioniLabel = this.FindViewById<TextView>(Resource.Id.promozioniLabel);
				}

				return this.promozioniLabel;
			}
		}

		/* Layout Map */

		public RelativeLayout CurrentFloorButton
		{
			get
			{
				if (this.currentFloorButton == null)
				{
					this.currentFloorButton = this.FindViewById<RelativeLayout>(Resource.Id.currentFloorButton);
				}

				return this.currentFloorButton;
			}
		}

		public TextView CurrentFloorText
		{
			get
			{
				if (this.currentFloorText == null)
				{
					this.currentFloorText = this.FindViewById<TextView>(Resource.Id.currentFloorText);
				}

				return this.currentFloorText;
			}
		}

		public ImageButton CloseMap
		{
			get
			{
				if (this.closeMap == null)
				{
					this.closeMap = this.FindViewById<ImageButton>(Resource.Id.closeMap);
				}

				return this.closeMap;
			}
		}

		public RelativeLayout OverlayMap
		{
			get
			{
				if (this.overlayMap == null)
				{
					this.overlayMap = this.FindViewById<RelativeLayout>(Resource.Id.overlayMap);
				}

				return this.overlayMap;
			}
		}

		public RelativeLayout OverlayLayoutMap
		{
			get
			{
				if (this.overlayLayoutMap == null)
				{
					this.overlayLayoutMap = this.FindViewById<RelativeLayout>(Resource.Id.overlayLayoutMap);
				}

				return this.overlayLayoutMap;
			}
		}

		public TextView ChooseFloorLabel
		{
			get
			{
				if (this.chooseFloorLabel == null)
				{
					this.chooseFloorLabel = this.FindViewById<TextView>(Resource.Id.chooseFloorLabel);
				}

				return this.chooseFloorLabel;
			}
		}

		/// <summary>
		/// This is the view that receives the synthetic Up event from GoToMapButton_Click, and it
		/// is also passed to StationMap.
		/// </summary>
		public ImageViewTouch ImageMap
		{
			get
			{
				if (this.imageMap == null)
				{
					this.imageMap = this.FindViewById<ImageViewTouch>(Resource.Id.imageMap);
				}

				return this.imageMap;
			}
		}

		public ImageButton GoToMapButton
		{
			get
			{
				if (this.goToMapButton == null)
				{
					this.goToMapButton = this.FindViewById<ImageButton>(Resource.Id.goToMapButton);
				}

				return this.goToMapButton;
			}
		}

		public ImageButton CloseOverlayLayoutMapButton
		{
			get
			{
				if (this.closeOverlayLayoutMapButton == null)
				{
					this.closeOverlayLayoutMapButton = this.FindViewById<ImageButton>(Resource.Id.closeOverlayLayoutMapButton);
				}

				return this.closeOverlayLayoutMapButton;
			}
		}
        #endregion
    }
}
