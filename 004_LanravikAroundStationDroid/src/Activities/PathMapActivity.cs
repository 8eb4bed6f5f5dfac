/*
 * Shows a walking route between two station elements on a floor map. OnCreate reads the origin and
 * destination pair passed by navigation, shows a loader and asks the view model to load the maps.
 * When Maps changes, Maps_CollectionChanged builds a StationMap and requests the path.
 * stationMap_PathLoaded stores the per-floor path list, resets to its first entry and hides the
 * loader. The floor buttons then step currentFloorIndex through that list, and the map's
 * FloorUpdated event resyncs it when the map changes floor itself, while a pool thread refreshes
 * the clock until OnDestroy sets clockStopped.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Graphics;
using Android.Widget;
using GalaSoft.MvvmLight.Views;
using System.Collections.Generic;
using IT.Norlarix.Android.Library.Imagezoom;
using System.Linq;
using System;
using Android.Support.V4.Graphics.Drawable;
using Android.Graphics.Drawables;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Utilities;
using Lanravik.AroundStation.Model;
using System.Collections.Specialized;
using System.Threading;
using Lanravik.AroundStation.Droid.Infrastructure;
using Android.Views;
using Lanravik.AroundStation.Droid.ComponentsUtility;
using PathFinder = Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder;
using CommonServiceLocator;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "PathMapActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PathMapActivity : FragmentActivityBase
    {
        /// <summary>
        /// First() is read as the origin and Last() as the destination everywhere below, so the
        /// sequence must be non-empty; First and Last throw on an empty one.
        /// </summary>
        IEnumerable<StationElement> originAndDestionationStationElements;
        AnimationDrawable _loaderDrawable;
        /// <summary>
        /// Volatile because OnDestroy writes it on the UI thread while the clock loop reads it on a
        /// pool thread, so the loop sees the change without caching a stale value.
        /// </summary>
        volatile bool clockStopped;

        /// <summary>
        /// Stays null until the view model's Maps holds at least one map; the floor handlers
        /// dereference it.
        /// </summary>
        StationMap stationMap;
        /// <summary>
        /// Ordered per-floor legs of the route, set only in stationMap_PathLoaded;
        /// currentFloorIndex indexes into it and 0 is the origin floor.
        /// </summary>
        IList<PathFinder.FloorPath> floorPaths;
        int currentFloorIndex;

        /// <summary>
        /// Each access asks the service locator again and casts, so the registered
        /// INavigationService must be a FragmentNavigationService or an InvalidCastException is
        /// thrown.
        /// </summary>
        public FragmentNavigationService Nav { get { return (FragmentNavigationService)(ServiceLocator.Current.GetInstance<INavigationService>()); } }

        TextView timeText;
        /// <summary>
        /// Each view property looks itself up on first access and caches the result; it works only
        /// after SetContentView, and a null lookup is not cached, so the next access retries.
        /// </summary>
        public TextView TimeText
        {
            get { return timeText ?? (timeText = this.FindViewById<TextView>(Resource.Id.timeText)); }
        }
		ImageViewTouch mapImage;
		public ImageViewTouch MapImage {
			get { return mapImage ?? (mapImage = this.FindViewById<ImageViewTouch>(Resource.Id.mapImage)); }
		}
		TextView currentFloorText;
		public TextView CurrentFloorText {
			get { return currentFloorText ?? (currentFloorText = this.FindViewById<TextView>(Resource.Id.currentFloorText)); }
		}
		RelativeLayout currentFloorButton;
		public RelativeLayout CurrentFloorButton {
			get { return currentFloorButton ?? (currentFloorButton = this.FindViewById<RelativeLayout>(Resource.Id.currentFloorButton)); }
		}
		ImageButton closeOverlayFloor;
		public ImageButton CloseOverlayFloor {
			get { return closeOverlayFloor ?? (closeOverlayFloor = this.FindViewById<ImageButton>(Resource.Id.close_overlay_floor)); }
		}
		TextView currFloor;
		public TextView CurrFloor {
			get { return currFloor ?? (currFloor = this.FindViewById<TextView>(Resource.Id.currFloor)); }
		}
		TextView shopLabel;
		public TextView ShopLabel {
			get { return shopLabel ?? (shopLabel = this.FindViewById<TextView>(Resource.Id.shop_label)); }
		}
		ImageButton backButton;
		public ImageButton BackButton {
			get { return backButton ?? (backButton = this.FindViewById<ImageButton>(Resource.Id.backButton)); }
		}
		ImageButton prevFloor;
		public ImageButton PrevFloor {
			get { return prevFloor ?? (prevFloor = this.FindViewById<ImageButton>(Resource.Id.prevFloor)); }
		}
		ImageButton nextFloor;
		public ImageButton NextFloor {
			get { return nextFloor ?? (nextFloor = this.FindViewById<ImageButton>(Resource.Id.nextFloor)); }
		}
		RelativeLayout mapLayout;
		public RelativeLayout MapLayout {
			get { return mapLayout ?? (mapLayout = this.FindViewById<RelativeLayout>(Resource.Id.mapLayout)); }
		}
		RelativeLayout overlayLayout;
		public RelativeLayout OverlayLayout {
			get { return overlayLayout ?? (overlayLayout = this.FindViewById<RelativeLayout>(Resource.Id.overlayLayout)); }
		}
		RelativeLayout overlayLoader;
		public RelativeLayout OverlayLoader {
			get { return overlayLoader ?? (overlayLoader = this.FindViewById<RelativeLayout>(Resource.Id.overlayLoader)); }
		}
		ImageView loadingImage;
		public ImageView LoadingImage {
			get { return loadingImage ?? (loadingImage = this.FindViewById<ImageView>(Resource.Id.loadingImage)); }
		}
		TextView chooseFloorLabel;
		public TextView ChooseFloorLabel {
			get { return chooseFloorLabel ?? (chooseFloorLabel = this.FindViewById<TextView>(Resource.Id.overlay_label)); }
		}

		/// <summary>
		/// Resolved from App.Locator on every access rather than held in a field.
		/// </summary>
		PathViewModel viewModel { get { return App.Locator.Path; } }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Flurry.Analytics.FlurryAgent.LogEvent("PathMapPage");
            SetContentView(Resource.Layout.Map);

            // The loader animation runs from here until stationMap_PathLoaded stops it and hides
            // OverlayLoader.
            _loaderDrawable = (AnimationDrawable)Resources.GetDrawable(Resource.Drawable.loader_animation);
            LoadingImage.SetImageDrawable(_loaderDrawable);
            _loaderDrawable.Start();

            OverlayLoader.Visibility = ViewStates.Visible;

            // The parameter is consumed on read; when it is null the previous field value is kept,
            // and if that is also null the activity is closed.
            IEnumerable<StationElement> originAndDest = Nav.GetAndRemoveParameter<IEnumerable<StationElement>>(Intent);
            if (originAndDest != null)
            {
                originAndDestionationStationElements = originAndDest;
            }
            if (originAndDestionationStationElements == null)
            {
                Finish();
                return;
            }

            var paramsMap = new Dictionary<string, string>();
            paramsMap.Add("PathMapStartPoint", originAndDestionationStationElements.First().Name);
            paramsMap.Add("PathMapEndPoint", originAndDestionationStationElements.Last().Name);
            Flurry.Analytics.FlurryAgent.LogEvent("PathMapEvent", paramsMap);

            ShopLabel.Text = originAndDestionationStationElements.Last().Name;
            // Until the path loads, both floor labels show the origin floor, for example "2" and
            // "P.2".
            CurrentFloorText.Text = originAndDestionationStationElements.First().FloorNumber;
			CurrFloor.Text = "P." + originAndDestionationStationElements.First().FloorNumber;

			// Both floor buttons start disabled because floorPaths is still null and their click
			// handlers index into it.
			PrevFloor.Enabled = false;
			NextFloor.Enabled = false;
			NextFloor.SetBackgroundResource(Resource.Drawable.livello_up_disabled_button);
			PrevFloor.SetBackgroundResource(Resource.Drawable.livello_down_disabled_button);

            ChooseFloorLabel.Text = viewModel.FloorSelectionLabel;

            // The subscription is made before LoadMaps so change events raised by loading reach
            // the handler.
            viewModel.Maps.CollectionChanged += Maps_CollectionChanged;
            viewModel.LoadMaps();

			// Refreshes the clock every 5 seconds on the UI thread until the activity is
			// destroyed.
			ThreadPool.QueueUserWorkItem(o =>
			{
				while (!clockStopped)
				{
					RunOnUiThread(() =>
					{
						// The format uses a dot separator, so 14:05 is shown as "14.05"; the shown
						// time can lag by up to five seconds.
						TimeText.Text = DateTime.Now.ToString("HH.mm");
					});

					// The flag is checked once per five-second sleep, so the loop can run one more
					// iteration, and post one more UI update, after OnDestroy.
					Thread.Sleep(5 * 1000);
				}
			});

			// Handlers are attached once per OnCreate, after the initial disabled state has been
			// set.
			PrevFloor.Click += PrevFloor_Click;
			NextFloor.Click += NextFloor_Click;
			BackButton.Click += BackButton_Click;

        }

        protected override void OnStop()
        {
            base.OnStop();
            // Unsubscribed in OnStop and attached again in OnRestart.
            viewModel.Maps.CollectionChanged -= Maps_CollectionChanged;
        }

        /// <summary>
        /// Any maps that arrived while the activity was stopped raised no event here, so a
        /// synthetic Reset replays them. The stationMap null check keeps an existing map from being
        /// rebuilt.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();
            viewModel.Maps.CollectionChanged += Maps_CollectionChanged;
            if (stationMap == null && viewModel.Maps.Count > 0)
            {
                Maps_CollectionChanged(viewModel.Maps, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        protected override void OnDestroy()
        {
            clockStopped = true;
            base.OnDestroy();
        }

        /// <summary>
        /// Moves one leg forward, switches the map to that leg's floor id and tells updatePath
        /// whether this leg is the first or last. With three legs, going from index 1 to 2 gives
        /// first false and last true (3 == 2+1), so Next becomes disabled and Prev stays enabled.
        /// </summary>
        private void NextFloor_Click(object sender, EventArgs e)
        {
			try {
				currentFloorIndex++;
	                
				PathFinder.FloorPath floorPath = floorPaths[currentFloorIndex];
				stationMap.ChangeFloorPath(floorPath.Floor);
				stationMap.updatePath(currentFloorIndex == 0,floorPaths.Count == currentFloorIndex+1);

				NextFloor.SetBackgroundResource(floorPaths.Count > currentFloorIndex + 1 ? Resource.Drawable.livello_up_button : Resource.Drawable.livello_up_disabled_button);
				PrevFloor.SetBackgroundResource(currentFloorIndex > 0 ? Resource.Drawable.livello_down_button : Resource.Drawable.livello_down_disabled_button);

				PrevFloor.Enabled = currentFloorIndex > 0;
				NextFloor.Enabled = floorPaths.Count > currentFloorIndex + 1;

				CurrFloor.Text = "P." + stationMap.CurrentFloor.Number;
				CurrentFloorText.Text = stationMap.CurrentFloor.Number;
			} catch (Exception ex) {
			}
        }

        /// <summary>
        /// Mirror of NextFloor_Click. Stepping back to index 0 makes updatePath's first flag true
        /// and disables Prev, while Next is re-enabled whenever more than one leg exists.
        /// </summary>
        private void PrevFloor_Click(object sender, EventArgs e)
        {
            try {
				currentFloorIndex--;
	                
				PathFinder.FloorPath floorPath = floorPaths[currentFloorIndex];
				stationMap.ChangeFloorPath(floorPath.Floor);
				stationMap.updatePath(currentFloorIndex == 0,floorPaths.Count == currentFloorIndex+1);

				NextFloor.SetBackgroundResource(floorPaths.Count > currentFloorIndex + 1 ? Resource.Drawable.livello_up_button : Resource.Drawable.livello_up_disabled_button);
				PrevFloor.SetBackgroundResource(currentFloorIndex > 0 ? Resource.Drawable.livello_down_button : Resource.Drawable.livello_down_disabled_button);

				PrevFloor.Enabled = currentFloorIndex > 0;
				NextFloor.Enabled = floorPaths.Count > currentFloorIndex + 1;

				CurrFloor.Text = "P." + stationMap.CurrentFloor.Number;
				CurrentFloorText.Text = stationMap.CurrentFloor.Number;
			} catch (Exception ex) {
			}
        }

        /// <summary>
        /// Any change while Maps is non-empty builds a new StationMap from the whole collection,
        /// passing the destination floor and then the origin floor as the last two arguments.
        /// PathLoaded is attached before LoadPath so the load result reaches stationMap_PathLoaded.
        /// </summary>
        private void Maps_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (viewModel.Maps.Count > 0)
            {
                   stationMap = new StationMap(this, null, null, null, viewModel.Maps, null, null, null, this, MapLayout, MapImage, OverlayLayout, CurrentFloorText, CurrentFloorButton, CloseOverlayFloor, null, null, Android.Content.Res.Resources.System.DisplayMetrics.Density, Resource.Drawable.poi, Resource.Drawable.poi_hover, null, null, true, originAndDestionationStationElements.Last().FloorNumber, originAndDestionationStationElements.First().FloorNumber);
				stationMap.PathLoaded += stationMap_PathLoaded;
				stationMap.LoadPath(originAndDestionationStationElements.ToArray());
	            
				stationMap.FloorUpdated += StationMap_FloorUpdated;
            }
        }

		/// <summary>
		/// Raised when the map itself changes floor. The index is found by matching the leg's Floor
		/// to currentFloorId; First throws if no leg matches, and floorPaths must already be set.
		/// The button states are chosen by comparing the floor number with the origin and
		/// destination floor numbers rather than by the index.
		/// </summary>
		void StationMap_FloorUpdated (string currentFloor, string currentFloorId)
		{
			currentFloorIndex = floorPaths.IndexOf(floorPaths.First(x=>x.Floor == currentFloorId));
            
			if (currentFloor == originAndDestionationStationElements.First().FloorNumber) {
				PrevFloor.Enabled = false;
				PrevFloor.SetBackgroundResource(Resource.Drawable.livello_down_disabled_button);
			} else {
				PrevFloor.Enabled = true; 
				PrevFloor.SetBackgroundResource(Resource.Drawable.livello_down_button);
			}

			if (currentFloor == originAndDestionationStationElements.Last().FloorNumber) {
				NextFloor.Enabled = false;
				NextFloor.SetBackgroundResource(Resource.Drawable.livello_up_disabled_button);
			} else {
				NextFloor.Enabled = true;
				NextFloor.SetBackgroundResource(Resource.Drawable.livello_up_button);
			}

			CurrFloor.Text = "P." + stationMap.CurrentFloor.Number;
			CurrentFloorText.Text = stationMap.CurrentFloor.Number;

            // Runs after the labels are updated so the drawn path reflects the recomputed index,
            // using the same first and last rules as the button handlers.
            stationMap.updatePath(currentFloorIndex == 0, floorPaths.Count == currentFloorIndex + 1);
            
		}

		/// <summary>
		/// Stores the legs and starts on the first one, so Prev is disabled. Next is enabled only
		/// when there are two or more legs; with one leg it keeps the disabled look set in
		/// OnCreate.
		/// </summary>
		void stationMap_PathLoaded (IList<PathFinder.FloorPath> floorPaths)
		{
			this.floorPaths = floorPaths;
			currentFloorIndex = 0;
            
			// defaultimposto il pulsante su disattivato
			PrevFloor.Enabled = false;
            
			// se le mie paths sono composte da più di un livello, abilito il pulsante del livello superiore
			if (this.floorPaths.Count > 1)
			{
				NextFloor.SetBackgroundResource(Resource.Drawable.livello_up_button);
				NextFloor.Enabled = true;
			}
            
			// set del testo del floor corrente
			CurrFloor.Text = "P." + stationMap.CurrentFloor.Number;
			CurrentFloorText.Text = stationMap.CurrentFloor.Number;
            
			// hides the loader
			_loaderDrawable.Stop();
			OverlayLoader.Visibility = ViewStates.Gone;
            
			// Waits half a second on a pool thread, then zooms on the UI thread because the call
			// touches views.
			ThreadPool.QueueUserWorkItem(o =>
			{
				Thread.Sleep(500);
                        
				RunOnUiThread(() =>
				{
					stationMap.ZoomToStartingPoint();
				});
			});
		}

		/// <summary>
		/// Behaves like the hardware back key.
		/// </summary>
		void BackButton_Click (object sender, EventArgs e)
		{
			this.OnBackPressed ();
		}
	}
}
