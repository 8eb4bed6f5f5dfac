/*
 * Shows the station map with markers for stores, services or promotions, chosen by three labels,
 * with all data coming from the shared shopping view model. OnCreate loads maps, promotions,
 * services and stores before it hands these collections, the three detail commands and the map
 * views to a StationMap, so the loads must come first. Label clicks update currentPage, which is
 * cast to StationMap.IndicationTypes, so pages 0, 1 and 2 become the enum values with those
 * numbers. A navigation parameter can pick the starting marker type, a floor and the alert flag,
 * and a clock fills two time fields until OnDestroy.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.ViewModels;
using CommonServiceLocator;
using Android.Views;
using IT.Norlarix.Android.Library.Imagezoom;
using Android.Graphics;
using Android.Content;
using Lanravik.AroundStation.Droid.ComponentsUtility;
using Lanravik.AroundStation.Model;
using System.Threading;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Flurry.Analytics;
using System.Windows.Input;

namespace Lanravik.AroundStation.Droid.Activities
{
	[Activity(Label = "ShoppingActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ShoppingMapActivity : FragmentActivityBase
	{
		/// <summary>
		/// Created once in OnCreate and used by the label handlers; set to null when the user
		/// leaves through either back button.
		/// </summary>
		StationMap stationMap;
		bool fromAlert;
		/// <summary>
		/// Volatile because the clock loop reads it on a pool thread while OnDestroy sets it on the
		/// UI thread.
		/// </summary>
		volatile bool destroyed;

		/// <summary>
		/// 0 stands for stores, 1 for services and 2 for promotions, matching the label colouring
		/// and the indication type cast from it.
		/// </summary>
		private int currentPage;

		private TextView shoppingLabel;
		public TextView ShoppingLabel
		{
			get
			{
				return shoppingLabel ?? (shoppingLabel = FindViewById<TextView>(Resource.Id.shoppingLabel));
			}
		}

		private TextView serviziLabel;
		public TextView ServiziLabel
		{
			get
			{
				return serviziLabel ?? (serviziLabel = FindViewById<TextView>(Resource.Id.serviziLabel));
			}
		}

		private TextView promozioniLabel;
		public TextView PromozioniLabel
		{
			get
			{
				return promozioniLabel ?? (promozioniLabel = FindViewById<TextView>(Resource.Id.promozioniLabel));
			}
		}

		private TextView chooseFloorLabel;
		public TextView ChooseFloorLabel
		{
			get
			{
				return chooseFloorLabel ?? (chooseFloorLabel = FindViewById<TextView>(Resource.Id.chooseFloorLabel));
			}
		}

		public ShoppingViewModel ViewModel
		{
			get
			{
				return App.Locator.Shopping;
			}
		}

		public FragmentNavigationService Nav
		{
			get
			{
				return (FragmentNavigationService)ServiceLocator.Current.GetInstance<GalaSoft.MvvmLight.Views.INavigationService>();
			}
		}

		protected override void OnCreate(Bundle bundle)
		{
			try
			{
				base.OnCreate(bundle);
				FlurryAgent.LogEvent("ShoppingMapPage");
				SetContentView(Resource.Layout.station_details_view);

				PromozioniLabel.Text = ViewModel.PromotionsLabel;
				ServiziLabel.Text = ViewModel.ServicesLabel;
				ShoppingLabel.Text = ViewModel.StoresLabel;

				// All four loads run before StationMap is built, because its constructor receives
				// the loaded collections.
				ViewModel.LoadMaps();
				ViewModel.LoadPromotions();
				ViewModel.LoadServices();
				ViewModel.LoadStores();

				// currentPage is still 0 here, so the map starts with the indication type numbered
				// 0.
				stationMap = new ComponentsUtility.StationMap(   this,
																 ViewModel.Services,
																 ViewModel.Promotions,
																 ViewModel.Stores,
																 ViewModel.Maps,
																 ViewModel.GotoPromotionDetailCommand,
																 ViewModel.GotoServiceDetailCommand,
																 ViewModel.GotoStoreDetailCommand,
																 this,
																 MapLayout,
																 MapImage,
																 OverlayLayout,
																 CurrentFloorText,
																 CurrentFloorButton,
																 CloseOverlay,
																 (StationMap.IndicationTypes)currentPage,
																 null,
																 Android.Content.Res.Resources.System.DisplayMetrics.Density,
																 Resource.Drawable.markerpromo_off,
																 Resource.Drawable.markerservice_off,
																 null,
																 null,
																 true,
																 string.Empty,
																 string.Empty
															);

				ShoppingLabel.Click += ShoppingLabel_Click;
				ServiziLabel.Click += ServiziLabel_Click;
				PromozioniLabel.Click += PromozioniLabel_Click;
				BackButton.Click += BackButton_Click;

				// Both back buttons share one handler, so leaving from the floor screen follows
				// the same fromAlert rule.
				BackButtonChangeFloor.Click += BackButton_Click;

				ChooseFloorLabel.Text = ViewModel.FloorSelectionLabel;

				// Posts the time to both clock fields every 5 seconds; the loop may run one more
				// pass after OnDestroy sets destroyed.
				ThreadPool.QueueUserWorkItem(o =>
				{
					while (!destroyed)
					{
						RunOnUiThread(() =>
						{
							TimeText.Text = DateTime.Now.ToString("HH.mm");
						});

						RunOnUiThread(() =>
						{
							TimeTextChangeFloor.Text = DateTime.Now.ToString("HH.mm");
						});

						Thread.Sleep(5000);
					}
				});

				// A string picks only the marker type. In a string array the first item is the
				// marker type; with two items the second is the alert marker, and with more the
				// second is a floor passed to ChangeFloor and the third is the alert marker. For
				// example, {"services_map", floor, "fromAlert"} shows services, changes to that
				// floor and makes back go home.
				var parameter = Nav.GetAndRemoveParameter(Intent);

				if (parameter != null && parameter is String)
				{
					switch (parameter.ToString())
					{
						// Because currentPage starts at 0, "stores_map" changes nothing and keeps
						// the marker type set at construction.
						case "stores_map":
							ShoppingLabel_Click(this, null);
							break;
						case "services_map":
							ServiziLabel_Click(this, null);
							break;
					}
				}
				else if (parameter != null && parameter.GetType() == typeof(string[]))
				{
					switch ((parameter as string[])[0])
					{
						case "stores_map":
							ShoppingLabel_Click(this, null);
							break;
						case "services_map":
							ServiziLabel_Click(this, null);
							break;
					}

					if ((parameter as string[]).Length == 2)
						fromAlert = (parameter as string[])[1] == "fromAlert";
					else
					{
						stationMap.ChangeFloor((parameter as string[])[1]);
						fromAlert = (parameter as string[])[2] == "fromAlert";
					}

					// Builds a touch-up event at (0,0), stamped 100 ms after its down time with
					// the left Alt meta state, and dispatches it to the map image; the plain
					// string branch above does not send one.
					var downTime = SystemClock.UptimeMillis();
					var eventTime = SystemClock.UptimeMillis() + 100;
					var x = 0.0f;
					var y = 0.0f;

					global::Android.Views.MotionEvent myEvent = global::Android.Views.MotionEvent.Obtain(
						downTime,
						eventTime,
						MotionEventActions.Up,
						x,
						y,
						Android.Views.MetaKeyStates.AltLeftOn);

					MapImage.DispatchTouchEvent(myEvent);
				}
				else
				{
					// With no parameter, or one of another type, the map shows page 0: the labels
					// are coloured and the indication type is set explicitly.
					setTextColorByPage(0);
					stationMap.SetCurrentIndicationsType((StationMap.IndicationTypes)currentPage);

					var downTime = SystemClock.UptimeMillis();
					var eventTime = SystemClock.UptimeMillis() + 100;
					var x = 0.0f;
					var y = 0.0f;

					global::Android.Views.MotionEvent myEvent = global::Android.Views.MotionEvent.Obtain(
						downTime,
						eventTime,
						MotionEventActions.Up,
						x,
						y,
						Android.Views.MetaKeyStates.AltLeftOn);

					MapImage.DispatchTouchEvent(myEvent);
				}
			}
			catch (Exception ex)
			{
				// Errors from setup are written to the Android log under this activity's tag.
				Android.Util.Log.Error("ShoppingMapActivity", ex.ToString());
			}
		}

		protected override void OnDestroy()
		{
			destroyed = true;
			base.OnDestroy();
		}

		/// <summary>
		/// Drops the map reference before leaving; with fromAlert set, back runs the home-page
		/// command instead of a back press.
		/// </summary>
		private void BackButton_Click(object sender, EventArgs e)
		{
			stationMap = null;

			if (fromAlert)
				ViewModel.GotoHomePageCommand.Execute(null);
			else
				OnBackPressed();
		}

		private void viewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
		{
			setTextColorByPage(e.Position);
		}

		/// <summary>
		/// Each label handler does nothing when its page is already current; otherwise it updates
		/// colours and currentPage, passes the new type to the map and redraws the markers.
		/// </summary>
		private void PromozioniLabel_Click(object sender, EventArgs e)
		{
			if (currentPage != 2)
			{
				setTextColorByPage(2);
				stationMap.SetCurrentIndicationsType((StationMap.IndicationTypes)currentPage);
				stationMap.UpdateMarkers();
			}
		}
		private void ServiziLabel_Click(object sender, EventArgs e)
		{
			if (currentPage != 1)
			{
				setTextColorByPage(1);
				stationMap.SetCurrentIndicationsType((StationMap.IndicationTypes)currentPage);
				stationMap.UpdateMarkers();
			}
		}
		private void ShoppingLabel_Click(object sender, EventArgs e)
		{
			if (currentPage != 0)
			{
				setTextColorByPage(0);
				stationMap.SetCurrentIndicationsType((StationMap.IndicationTypes)currentPage);
				stationMap.UpdateMarkers();
			}
		}
		/// <summary>
		/// The active label turns white and the other two take the tint; values outside 0 to 2 only
		/// change currentPage.
		/// </summary>
		private void setTextColorByPage(int page)
		{
			currentPage = page;

			switch (page)
			{
				case 0:
					PromozioniLabel.SetTextColor(Color.ParseColor("#EACB9E"));
					ServiziLabel.SetTextColor(Color.ParseColor("#EACB9E"));
					ShoppingLabel.SetTextColor(Color.ParseColor("#FFFFFF"));
					break;
				case 1:
					PromozioniLabel.SetTextColor(Color.ParseColor("#EACB9E"));
					ServiziLabel.SetTextColor(Color.ParseColor("#FFFFFF"));
					ShoppingLabel.SetTextColor(Color.ParseColor("#EACB9E"));
					break;
				case 2:
					PromozioniLabel.SetTextColor(Color.ParseColor("#FFFFFF"));
					ServiziLabel.SetTextColor(Color.ParseColor("#EACB9E"));
					ShoppingLabel.SetTextColor(Color.ParseColor("#EACB9E"));
					break;
			}
		}

		private ImageButton backButton;
		public ImageButton BackButton
		{
			get
			{
				return backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.backButton));
			}
		}

		private ImageButton backButtonChangeFloor;
		public ImageButton BackButtonChangeFloor
		{
			get
			{
				return backButtonChangeFloor ?? (backButtonChangeFloor = FindViewById<ImageButton>(Resource.Id.backButtonChangeFloor));
			}
		}

		/// <summary>
		/// These map views are looked up on first use and handed to StationMap in OnCreate.
		/// </summary>
		private RelativeLayout mapLayout;
		public RelativeLayout MapLayout
		{
			get
			{
				return mapLayout ?? (mapLayout = FindViewById<RelativeLayout>(Resource.Id.mapLayout));
			}
		}

		private ImageViewTouch mapImage;
		public ImageViewTouch MapImage
		{
			get
			{
				return mapImage ?? (mapImage = FindViewById<ImageViewTouch>(Resource.Id.map));
			}
		}

		private TextView timeText;
		public TextView TimeText
		{
			get
			{
				return timeText ?? (timeText = FindViewById<TextView>(Resource.Id.timeText));
			}
		}

		private TextView timeTextChangeFloor;
		public TextView TimeTextChangeFloor
		{
			get
			{
				return timeTextChangeFloor ?? (timeTextChangeFloor = FindViewById<TextView>(Resource.Id.timeTextChangeFloor));
			}
		}

		private RelativeLayout currentFloorButton;
		public RelativeLayout CurrentFloorButton
		{
			get
			{
				return currentFloorButton ?? (currentFloorButton = FindViewById<RelativeLayout>(Resource.Id.currentFloorButton));
			}
		}

		private TextView currentFloorText;
		public TextView CurrentFloorText
		{
			get
			{
				return currentFloorText ?? (currentFloorText = FindViewById<TextView>(Resource.Id.currentFloorText));
			}
		}

		private RelativeLayout overlayLayout;
		public RelativeLayout OverlayLayout
		{
			get
			{
				return overlayLayout ?? (overlayLayout = FindViewById<RelativeLayout>(Resource.Id.overlayLayout));
			}
		}

		private ImageButton closeOverlay;
		public ImageButton CloseOverlay
		{
			get
			{
				return closeOverlay ?? (closeOverlay = FindViewById<ImageButton>(Resource.Id.closeOverlay));
			}
		}
	}
}
