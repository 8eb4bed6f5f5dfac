/*
 * Two-page Wi-Fi help pager: page 0 shows the connection status reported by ABEngine and page 1
 * shows connection instructions. Both fragments share one WifiViewModel. StatusPagerFragment
 * writes ConnectedWifiName and IsCaligooConnected into it. HowToConnectPagerFragment reads
 * ConnectedWifiName to name the network in its first instruction, falling back to the station
 * SSID. While the status page is resumed, a GeneralReceiver listens for ABEngine state broadcasts
 * and passes each new state to SetStatusContent.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Lanravik.AroundStation.Droid.Extends;
using Lanravik.AroundStation.ViewModels;
using Com.Evnenia.Airbi;
using System;
using System.Text;

namespace Lanravik.AroundStation.Droid.Activities.WifiHelpPager
{
	public class HowToConnectPagerFragment : Fragment
	{
		WifiViewModel viewModel;

		/// <summary>
		/// Android recreates fragments through the parameterless constructor, which takes the view
		/// model from App.Locator.
		/// </summary>
		public HowToConnectPagerFragment() : this(App.Locator.WifiHelp)
		{
		}

		public HowToConnectPagerFragment(WifiViewModel vm)
		{
			viewModel = vm;
		}
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.WifiHowToConnect, container, false);

			var wifiSubtitle1Label = view.FindViewById<TextView>(Resource.Id.wifiSubtitle1Label);
			wifiSubtitle1Label.Text = viewModel.HowToConnectTitle1Label;

			var wifiHowToConnectSubtitle1Label = view.FindViewById<TextView>(Resource.Id.wifiHowToConnectSubtitle1Label);
			// The {ssidName} placeholder becomes ConnectedWifiName when that is set, otherwise the
			// current station's SSID; the result is parsed as HTML.
			wifiHowToConnectSubtitle1Label.TextFormatted = Html.FromHtml(viewModel.HowToConnectSubtitle1Label.Replace("{ssidName}", !string.IsNullOrEmpty(viewModel.ConnectedWifiName) ? viewModel.ConnectedWifiName : viewModel.CurrentStation.SSID));

			var wifiSubtitle2Label = view.FindViewById<TextView>(Resource.Id.wifiSubtitle2Label);
			wifiSubtitle2Label.Text = viewModel.HowToConnectTitle2Label;

			var wifiHowToConnectSubtitle2Label = view.FindViewById<TextView>(Resource.Id.wifiHowToConnectSubtitle2Label);
			wifiHowToConnectSubtitle2Label.Text = viewModel.HowToConnectSubtitle2Label;

			var wifiSubtitle3Label = view.FindViewById<TextView>(Resource.Id.wifiSubtitle3Label);
			wifiSubtitle3Label.Text = viewModel.HowToConnectTitle3Label;

			var wifiHowToConnectSubtitle3Label = view.FindViewById<TextView>(Resource.Id.wifiHowToConnectSubtitle3Label);
			wifiHowToConnectSubtitle3Label.Text = viewModel.HowToConnectSubtitle3Label;

			return view;
		}
	}
	public class StatusPagerFragment : Fragment
	{
		WifiViewModel viewModel;
		ImageView wifiStatusImage;
		MyTextView wifiStatusTitle;
		MyTextView wifiStatusSubtitle;

		View rootView;
		GeneralReceiver receiver;

		/// <summary>
		/// Same App.Locator fallback as HowToConnectPagerFragment.
		/// </summary>
		public StatusPagerFragment() : this(App.Locator.WifiHelp)
		{
		}

		public StatusPagerFragment(WifiViewModel vm)
		{
			viewModel = vm;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			rootView = inflater.Inflate(Resource.Layout.WifiStatus, container, false);

			wifiStatusImage = rootView.FindViewById<ImageView>(Resource.Id.wifiStatusImage);
			wifiStatusTitle = rootView.FindViewById<MyTextView>(Resource.Id.wifiStatusTitle);
			wifiStatusSubtitle = rootView.FindViewById<MyTextView>(Resource.Id.wifiStatusSubtitle);

			// The initial status combines the view model's flag with the SSID reported right now;
			// later broadcasts update it.
			var wifiName = ABEngine.GetInstance(Context).GetCurrentWiFiNetworkSsid(Context);
			SetStatusContent(viewModel.IsCaligooConnected, wifiName);

			return rootView;
		}

		public override void OnResume()
		{
			base.OnResume();
			// A new receiver is registered on every resume and unregistered in OnPause, so status
			// updates arrive only while the page is in the foreground.
			var filter = new IntentFilter();
			filter.AddAction("com.evnenia.airbi.NEW_STATE");
			filter.AddAction(Com.Evnenia.Airbi.ABConnectivityService.ServiceStopped);
			receiver = new GeneralReceiver(this, viewModel);
			Activity.RegisterReceiver(receiver, filter);
		}

		public override void OnPause()
		{
			base.OnPause();
			Activity.UnregisterReceiver(receiver);
		}

		public void SetStatusContent(bool isConnected, string wifiName)
		{
			// Does nothing until OnCreateView has found the views.
			if (wifiStatusImage != null)
			{
				// Connected needs both the flag and a non-empty SSID. The result is written back
				// to the shared view model so the how-to page can name the network.
				if (isConnected && !string.IsNullOrEmpty(wifiName))
				{
					viewModel.ConnectedWifiName = wifiName;
					viewModel.IsCaligooConnected = true;

					wifiStatusImage.SetImageResource(Resource.Drawable.wifiConnected);
					// The title asks ABEngine for the SSID again rather than using wifiName.
					wifiStatusTitle.Text = viewModel.ConnectedStatusLabel.Replace("{ssidName}", ABEngine.GetInstance(Context).GetCurrentWiFiNetworkSsid(Context));
					wifiStatusSubtitle.Text = viewModel.ConnectedInfoLabel;
				}
				else
				{
					viewModel.ConnectedWifiName = string.Empty;
					viewModel.IsCaligooConnected = false;

					wifiStatusImage.SetImageResource(Resource.Drawable.wifiDisconnected);
					wifiStatusTitle.Text = viewModel.DisconnectedStatusLabel;
					wifiStatusSubtitle.TextFormatted = Html.FromHtml(viewModel.DisconnectedInfoLabel);
				}
			}
		}
	}

	/// <summary>
	/// Turns ABEngine broadcasts into status updates for a single StatusPagerFragment.
	/// </summary>
	class GeneralReceiver : BroadcastReceiver
	{
		private StatusPagerFragment fragment;
		WifiViewModel vm;
		public GeneralReceiver(StatusPagerFragment statusFragment, WifiViewModel vm)
		{
			this.fragment = statusFragment;
			this.vm = vm;
		}
		public override void OnReceive(Context context, Intent intent)
		{
			string currentWifiStatus = null;
			bool isPrivateNetwork = false;
			String action = null;

			// Intents without extras change nothing.
			if (intent != null && intent.Extras != null)
			{
				currentWifiStatus = intent.Extras.GetString(Com.Evnenia.Airbi.ABConnectivityService.CurrentWifiStatusExtra);
				isPrivateNetwork = intent.Extras.GetBoolean(Com.Evnenia.Airbi.ABConnectivityService.PrivateNetwork);
				action = intent.Action;
				// Only NEW_STATE broadcasts that carry a status string update the page;
				// ServiceStopped and other actions change nothing here.
				if (action.Equals("com.evnenia.airbi.NEW_STATE") && currentWifiStatus != null)
				{
					// Connected means the status is wifi_enabled_authenticated or
					// wifi_enabled_connected on a network not flagged private. For example,
					// wifi_enabled_connected on a private network counts as disconnected.
					vm.IsCaligooConnected = (currentWifiStatus.Equals("wifi_enabled_authenticated") || currentWifiStatus.Equals("wifi_enabled_connected")) && !isPrivateNetwork;
					var wifiName = ABEngine.GetInstance(context).GetCurrentWiFiNetworkSsid(context);
					fragment.SetStatusContent(vm.IsCaligooConnected, wifiName);
				}
			}
		}
	}

	public class WifiHelpPagerAdapter : FragmentStatePagerAdapter
	{
		/// <summary>
		/// Page 0 is the status page and page 1 the how-to page.
		/// </summary>
		private const int FragmentWifiHelpCount = 2;

		WifiViewModel viewModel;
		StatusPagerFragment statusPagerFragment;
		HowToConnectPagerFragment howToConnectPagerFragment;


		public WifiHelpPagerAdapter(FragmentManager fm, WifiViewModel vm) : base(fm)
		{
			viewModel = vm;
		}



		public override Fragment GetItem(int position)
		{
			switch (position)
			{
				case 0:
					// Each fragment is created once and then reused for later requests at the same
					// position; any other position returns null.
					statusPagerFragment = statusPagerFragment ?? new StatusPagerFragment(viewModel);
					return statusPagerFragment;
				case 1:
					howToConnectPagerFragment = howToConnectPagerFragment ?? new HowToConnectPagerFragment(viewModel);
					return howToConnectPagerFragment;
			}
			return null;
		}

		public override int Count
		{
			get
			{
				return FragmentWifiHelpCount;
			}
		}

		protected override void Dispose(bool disposing)
		{

			base.Dispose(disposing);
		}
	}
}
