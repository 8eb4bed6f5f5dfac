/*
 * Runs the station home screen. It shows a swipeable highlights pager with one dot indicator per
 * page, a settings list and a user menu, and either a login/register pane or the user's profile
 * depending on whether the view model has a current user. A home layout covers the menus and can
 * be dragged, tapped or animated between its top position 0 and a lowered position
 * endYOfHomePageView. A registered broadcast receiver turns WiFi state broadcasts from the
 * ABEngine into view model flags, and shows a message through the static Instance. ABEngine
 * account callbacks on this activity start the WiFi service. OnCreate builds everything and
 * registers the receiver, OnStart re-registers it and refreshes the first menu row, OnStop
 * unregisters it, and OnDestroy stops the clock loop.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;

using Lanravik.AroundStation.Droid.Activities.HomeNewsSlider;
using Lanravik.AroundStation.Droid.Adapters;
using Lanravik.AroundStation.Droid.Helper;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.Services;
using Lanravik.AroundStation.Droid.TableItems;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.ViewModels;

using Com.Evnenia.Airbi;
using Com.Evnenia.Airbi.Descriptors;

using Flurry.Analytics;

using GalaSoft.MvvmLight.Helpers;

using Koush;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "HomePageActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class HomePageActivity : FragmentActivityBase, Android.Views.View.IOnTouchListener, IAccountManagementListener
    {
        /// <summary>
        /// Set only by the close dialog's negative button while the engine is running;
        /// ServiceStopReceiver reads it after the service stops to decide whether to end the
        /// process.
        /// </summary>
        public bool exitFromApp;

        private List<SettingTableItem> userSettingsTableItems = new List<SettingTableItem>();
        private List<SettingTableItem> userMenuTableItems = new List<SettingTableItem>();

        /// <summary>
        /// Registered in OnCreate and re-registered in OnStart only after OnStop has cleared
        /// isReceiverRegistered, so the receiver is never registered twice.
        /// </summary>
        private GeneralReceiver receiverNewState;
        private bool isReceiverRegistered;
        /// <summary>
        /// Volatile so that the thread-pool clock loop sees the write made by OnDestroy on the UI
        /// thread.
        /// </summary>
        private volatile bool clockStopped;

        private HomeNewsSliderPagerAdapter homepagePagerAdapter;
        private ViewPager viewPager;

        /// <summary>
        /// Toggled by viewPager_Click and BackButton_Click; while true, further pager clicks are
        /// ignored.
        /// </summary>
        private bool isNewsDetailOpened = false;

        /// <summary>
        /// Set on every Move event so that OnTouch's Up branch snaps the layout only after a real
        /// drag, not after a plain tap.
        /// </summary>
        private bool isHomePageMove = false;
        private bool isHomePageDown = false;

        /// <summary>
        /// startY is the raw Y of the last Down event and is cleared on Up.
        /// </summary>
        private float startY = 0;
        /// <summary>
        /// endYOfHomePageView is the lowered top of the home layout in pixels.
        /// </summary>
        private int endYOfHomePageView;
        /// <summary>
        /// currentYOfHomePageView is the last settled top, which HomePageLayout_LayoutChange
        /// reapplies.
        /// </summary>
        private int currentYOfHomePageView;
        /// <summary>
        /// yDelta is the finger's offset from the layout top, captured on Down.
        /// </summary>
        private int yDelta;

        private ListView listSettingView;
        private ListView listUserMenu;

        /// <summary>
        /// One dot image per pager page, created in OnCreate; only the first starts with the
        /// selected drawable.
        /// </summary>
        private ImageView[] pageIndex;

        private UserSettingsListAdapter userSettingsAdapter;
        private UserMenuListAdapter userMenuListAdapter;

        private ImageButton backButton;
        private ImageButton userMenuButton;
        private ImageButton searchButton;

        private ImageButton closeButton;

        private ImageButton settingsButton;

        private ImageButton homeUserDetailSliderButton;

        private RelativeLayout homePageLayout;
        private RelativeLayout userLayout;
        private LinearLayout loginRegisterPaneLayout;

        private TextView timeText;
        private TextView loginButton;
        private TextView browseButtonLabel;
        private TextView registerButton;
        private TextView userNameText;
        private TextView userCityText;

        private ImageView userImage;

        private LinearLayout pagerController;

        private TextView descriptionLabel;

        /// <summary>
        /// Converts dp values to pixels throughout, e.g. 100 dp at density 3 is 300 px.
        /// </summary>
        private float density = Resources.System.DisplayMetrics.Density;

        public HomePageActivity() : base()
        {
        }

        /// <summary>
        /// Fetched from App.Locator on every access rather than cached in a field.
        /// </summary>
        public HomePageViewModel ViewModel
        {
            get { return App.Locator.HomePage; }
        }

        /// <summary>
        /// viewPager_Click reads this and does nothing while it is null.
        /// </summary>
        public Highlight CurrentHighlight
        {
            get;
            set;
        }

        public int CurrentPageIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Order matters here: SetContentView must run before any lazy view property is read, and
        /// the highlights must be loaded before the pager adapter's Count sizes the dot array.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            //Flurry
            FlurryAgent.LogEvent("HomePage");

            // The login event is sent only when a user is present, tagged with that user's Id.
            if(this.ViewModel.CurrentUser != null)
                FlurryAgent.LogEvent("LoginEvent", new Dictionary<string, string> { { "LoginUser", this.ViewModel.CurrentUser.Id } });
            //Flurry

            SetContentView(Resource.Layout.Activity_Home_Page);

            DescriptionLabel.Text = ViewModel.DescriptionLabel;

            LoginButton.Text = ViewModel.LoginButtonLabel;
            RegisterButton.Text = ViewModel.RegisterButtonLabel;
            BrowseButtonLabel.Text = ViewModel.BrowseButtonLabel;

            // Lowered layout top is the screen height minus 100 dp; e.g. 1920 px at density 3
            // gives 1920 - 300 = 1620.
            endYOfHomePageView = Resources.DisplayMetrics.HeightPixels - (int)(100 * density);

            this.ViewModel.LoadHighlights();

            homepagePagerAdapter = new HomeNewsSliderPagerAdapter(this.SupportFragmentManager, this.ViewModel, this);
            viewPager = FindViewById<ViewPager>(Resource.Id.masterViewPage);
            viewPager.Adapter = homepagePagerAdapter;

            // The dots are sized from Count at this moment. Later highlight changes only call
            // NotifyChanged, so the number of dots is not rebuilt.
            pageIndex = new ImageView[homepagePagerAdapter.Count];

            for (var i = 0; i < pageIndex.Length; i++)
            {
                pageIndex[i] = new ImageView(this);
                // Only dot 0 starts selected, matching the pager's first page.
                if (i == 0)
                    pageIndex[i].SetImageResource(Resource.Drawable.Images_PageIndex);
                else
                    pageIndex[i].SetImageResource(Resource.Drawable.Images_PageIndex_No);

                // The padding is 10 raw pixels on each side and is not scaled by density.
                pageIndex[i].SetPadding(10, 0, 10, 0);

                PagerController.AddView(pageIndex[i]);
            }

            // The listener gets this activity and the dot array to track page changes.
            viewPager.SetOnPageChangeListener(new ComponentsUtility.PageControllerOnPageChangeListner(this, pageIndex));

            listSettingView = FindViewById<ListView>(Resource.Id.pageSettingList);

            // Row order is significant: listSettingView_ItemClick maps positions 0 to 6 to these
            // rows, so reordering or inserting here must be mirrored there. The first row has
            // different background and text colours from the rest.
            userSettingsTableItems.Add(new SettingTableItem { Name = ViewModel.SelectStationLabel, IcnNameSetting = Resource.Drawable.Ico_SelectStationSetting, BackgroundColor = "#116069", TextColor = "#FFFFFF" });
            userSettingsTableItems.Add(new SettingTableItem { Name = ViewModel.TrainTimetableLabel, IcnNameSetting = Resource.Drawable.Ico_TrainTimetable, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            userSettingsTableItems.Add(new SettingTableItem { Name = ViewModel.PromotionLabel, IcnNameSetting = Resource.Drawable.Ico_PromotionSetting, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            userSettingsTableItems.Add(new SettingTableItem { Name = ViewModel.ShoppingAndFoodLabel, IcnNameSetting = Resource.Drawable.Ico_Shopping, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            userSettingsTableItems.Add(new SettingTableItem { Name = ViewModel.MapsLabel, IcnNameSetting = Resource.Drawable.Ico_MapSetting, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            userSettingsTableItems.Add(new SettingTableItem { Name = ViewModel.NewsAndEventLabel, IcnNameSetting = Resource.Drawable.Ico_Channel, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            userSettingsTableItems.Add(new SettingTableItem { Name = ViewModel.ContactsLabel, IcnNameSetting = Resource.Drawable.Ico_AroundStationSetting, BackgroundColor = "#FFFFFF", TextColor = "#000000" });

            // The WiFi row exists only when the station has a non-empty SSID, and it becomes
            // position 7.
            if (!string.IsNullOrEmpty(ViewModel.CurrentStation.SSID))
                userSettingsTableItems.Add(new SettingTableItem { Name =  ViewModel.WifiLabel, IcnNameSetting = Resource.Drawable.Ico_WifiSetting, BackgroundColor = "#FFFFFF", TextColor = "#000000" });

            // added margin for settingslist to make it always fit height of screen
            userSettingsTableItems.Add(new SettingTableItem { Name = string.Empty, IcnNameSetting = int.MinValue, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            // These three padding rows have an empty Name and int.MinValue as icon. Item clicks on
            // them are ignored, and FindLastIndex on a non-empty Name skips them to find the last
            // real row.
            userSettingsTableItems.Add(new SettingTableItem { Name = string.Empty, IcnNameSetting = int.MinValue, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            userSettingsTableItems.Add(new SettingTableItem { Name = string.Empty, IcnNameSetting = int.MinValue, BackgroundColor = "#FFFFFF", TextColor = "#000000" });

            listUserMenu = FindViewById<ListView>(Resource.Id.userMenuList);

            // Row 0's icon depends on whether a train is selected; OnStart replaces this row so
            // the icon stays current.
            userMenuTableItems.Add(new SettingTableItem { Name = ViewModel.TrainTimetableLabel, IcnNameSetting = ViewModel.CurrentTrain != null ? Resource.Drawable.Ico_SelectedTrain : Resource.Drawable.Ico_SelectTrain, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            userMenuTableItems.Add(new SettingTableItem { Name = ViewModel.PromotionLabel, IcnNameSetting = Resource.Drawable.Ico_Promotions, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            userMenuTableItems.Add(new SettingTableItem { Name = ViewModel.ShoppingAndFoodLabel, IcnNameSetting = Resource.Drawable.Ico_ShoppingAndFood, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            userMenuTableItems.Add(new SettingTableItem { Name = ViewModel.MapsLabel, IcnNameSetting = Resource.Drawable.Ico_Map, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            userMenuTableItems.Add(new SettingTableItem { Name = ViewModel.NewsAndEventLabel, IcnNameSetting = Resource.Drawable.Ico_NewsAndEvents, BackgroundColor = "#FFFFFF", TextColor = "#000000" });
            // With a non-empty SSID the WiFi row sits at position 5, which listUserMenu_ItemClick
            // case 5 expects.
            if (!string.IsNullOrEmpty(ViewModel.CurrentStation.SSID))
                userMenuTableItems.Add(new SettingTableItem { Name = ViewModel.WifiLabel, IcnNameSetting = Resource.Drawable.Ico_NetworkConnect, BackgroundColor = "#FFFFFF", TextColor = "#000000" });

            IntentFilter filter = new IntentFilter();
            filter.AddAction("com.evnenia.airbi.NEW_STATE");
            receiverNewState = new GeneralReceiver(ViewModel);
            // Flagged as registered immediately so the first OnStart does not register the same
            // receiver again.
            this.RegisterReceiver(receiverNewState, filter);
            isReceiverRegistered = true;

            // Account setup is requested only when the SDK is initialised, there is no connection,
            // the engine is not running and a user exists. Results come back through this
            // activity's IAccountManagementListener methods.
            if (this.ViewModel.CaligooSDKIsInit && !this.ViewModel.CaligooIsConnected && !ABEngine.GetInstance(this).IsEngineRunning && this.ViewModel.CurrentUser != null)
            {
                System.Console.WriteLine("Caligoo CheckAndCreateNewAccount: " + this.ViewModel.CurrentUser.Email);
                ABEngine.GetInstance(this).CheckAndCreateNewAccount(this.ViewModel.CurrentUser.Email, new Dictionary<string, string>(), this);
            }
            
            // imposed the margins of RegisterButton
            LinearLayout.LayoutParams registerParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)(55 * density));            

            if(ViewModel.CurrentUser != null)
            {
                UserCityText.Text = ViewModel.CurrentUser.City;
                // The city line is hidden entirely (Gone) when the user has no city.
                UserCityText.Visibility = string.IsNullOrEmpty(ViewModel.CurrentUser.City) ? ViewStates.Gone : ViewStates.Visible;
                UserNameText.Text = ViewModel.CurrentUser.FirstName + " " + ViewModel.CurrentUser.LastName;

                // The profile image is replaced only when a photo value exists; otherwise the
                // layout's image stays.
                if(!string.IsNullOrEmpty(ViewModel.CurrentUser.Photo))
                {
                    Bitmap bitmap = ImageViewHelper.GetRoundedCornerBitmap(ViewModel.CurrentUser.Photo, 50);
                    UserImage.SetImageBitmap(bitmap);
                }

                // Invisible rather than Gone, so the hidden pane keeps its layout space.
                LoginRegisterPaneLayout.Visibility = ViewStates.Invisible;
                UserLayout.Visibility = ViewStates.Visible;

                SettingsButton.Visibility = ViewStates.Visible;

                // Zero bottom margin when logged in. After this, the logout row goes just after
                // the last named row, before the padding rows: position 8 with a WiFi row, 7
                // without.
                registerParams.SetMargins((int)(20 * density), (int)(10 * density), (int)(20 * density), 0);

                // if user is logged then insert logout button into setting panel
                userSettingsTableItems.Insert(userSettingsTableItems.FindLastIndex(x => !string.IsNullOrEmpty(x.Name)) + 1, new SettingTableItem()
                {
                    Name = ViewModel.LogoutLabel,
                    IcnNameSetting = Resource.Drawable.Ico_SmallLogout,
                    BackgroundColor = "#FFFFFF",
                    TextColor = "#000000"
                });
            }
            else
            {
                LoginRegisterPaneLayout.Visibility = ViewStates.Visible;
                UserLayout.Visibility = ViewStates.Invisible;

                SettingsButton.Visibility = ViewStates.Invisible;

                // Same 25 dp bottom margin that showLoginOrRegisterPanel applies after logout.
                registerParams.SetMargins((int)(20 * density), (int)(10 * density), (int)(20 * density), (int)(25 * density));
            }

            // list view defined programatically due to unexplicable bug on android
            userSettingsAdapter = new UserSettingsListAdapter(this, userSettingsTableItems);
            listSettingView.Adapter = userSettingsAdapter;
            // Clicks are resolved by position against userSettingsTableItems, so the adapter and
            // the list must stay in sync.
            listSettingView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listSettingView_ItemClick);

            RegisterButton.LayoutParameters = registerParams;


            userMenuListAdapter = new UserMenuListAdapter(this, userMenuTableItems);
            listUserMenu.Adapter = userMenuListAdapter;
            listUserMenu.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listUserMenu_ItemClick);

            var listSettingViewLayoutParams = listSettingView.LayoutParameters;
            // Height is 100 raw pixels per row plus three extra rows. E.g. 7 rows + WiFi + 3
            // padding + logout = 12 rows, so 100 × 15 = 1500 px.
            listSettingViewLayoutParams.Height = 100 * (userSettingsTableItems.Count + 3);
            listSettingView.LayoutParameters = listSettingViewLayoutParams;

            // Detached again in OnDestroy.
            ViewModel.Highlights.CollectionChanged += Highlights_CollectionChanged;

            BackButton.Click += BackButton_Click;
            // Stays hidden until a highlight without a Destination is opened by viewPager_Click.
            BackButton.Visibility = ViewStates.Invisible;

            // Loads the station icon from its URL into the slider button, with the slider drawable
            // as the fallback image.
            UrlImageViewHelper.SetUrlDrawable(HomeUserDetailSliderButton, ViewModel.CurrentStation.IconUrl, Resource.Drawable.Ico_SliderHomepage );

            // MvvmLight's SetCommand binds each view's Click event to the view model command.
            LoginButton.SetCommand("Click", ViewModel.GotoLoginCommand);
            RegisterButton.SetCommand("Click", ViewModel.GotoRegisterCommand);
            SettingsButton.SetCommand("Click", ViewModel.GotoSettingsCommand);
            SearchButton.SetCommand("Click", ViewModel.GotoSearchElementsCommand);

            CloseButton.Click += new EventHandler(CloseButton_Click);
            UserMenuButton.Click += new EventHandler(UserMenuButton_Click);

            // Updates the clock every 30 seconds, marshalling to the UI thread; "HH.mm" gives e.g.
            // 14.05. After clockStopped is set, the loop ends at its next check, up to 30 s later.
            ThreadPool.QueueUserWorkItem(o => { while (!clockStopped) { RunOnUiThread(() => { TimeText.Text = DateTime.Now.ToString("HH.mm"); }); Thread.Sleep(30000); } });

            // Every relayout puts the home layout back at its last settled top instead of its XML
            // position.
            HomePageLayout.LayoutChange += new EventHandler<View.LayoutChangeEventArgs>(HomePageLayout_LayoutChange);

            //Show wifi help page with feedback question button
            var buttonWifiyes = FindViewById<LinearLayout>(Resource.Id.layout_button_wifiyes);
            // "Yes" hides the WiFi question panel that ShowMessage reveals, then opens the WiFi
            // help page.
            buttonWifiyes.Click+=delegate (object sender, EventArgs e) {
                var layoutWifiQuestions = FindViewById<RelativeLayout>(Resource.Id.layout_internet_share_questions);
                layoutWifiQuestions.Visibility = ViewStates.Gone;
                ViewModel.GotoWifiHelpCommand.Execute(null);
            };
            var buttonWifino = FindViewById<ImageButton>(Resource.Id.button_wifino);
            // "No" only hides the question panel.
            buttonWifino.Click+=delegate (object sender, EventArgs e) {
                var layoutWifiQuestions = FindViewById<RelativeLayout>(Resource.Id.layout_internet_share_questions);
                layoutWifiQuestions.Visibility = ViewStates.Gone;
            };
            //Wifi feedback question button end
        }

        /// <summary>
        /// Shares AnimateViewFromBottomToTop with CloseButton, so both buttons toggle the layout up
        /// or down.
        /// </summary>
        private void UserMenuButton_Click(object sender, EventArgs e)
        {
            AnimateViewFromBottomToTop();
        }

        private void AnimateViewFromBottomToTop()
        {
			// The effective on-screen top is Top plus TranslationY, so layouts moved by drag or by
			// animation are both detected as lowered.
			isHomePageDown = HomePageLayout.Top + HomePageLayout.TranslationY > 0;
			if (!isHomePageDown)
            {
                // Lowers the layout so its effective top becomes endYOfHomePageView + 10. E.g.
                // with Top 0 and end 1620, the translation is 1630.
                HomePageLayout.Animate().TranslationY(endYOfHomePageView + 10 - HomePageLayout.Top);
            }
            else
            {
                // A translation of -Top brings the effective top back to 0.
                HomePageLayout.Animate().TranslationY(-HomePageLayout.Top);
            }
        }

        /// <summary>
        /// Needed because layout passes would otherwise reset Top, which OnTouch and
        /// showLoginOrRegisterPanel set directly.
        /// </summary>
        private void HomePageLayout_LayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
            HomePageLayout.Top = currentYOfHomePageView;
        }

        /// <summary>
        /// "Yes" only moves the task to the back, without finishing the activity. With the engine
        /// running, "No" stops the service and defers the exit to ServiceStopReceiver; otherwise it
        /// ends the process at once. Any exception while building or showing the dialog is
        /// swallowed.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                var dclose = new AlertDialog.Builder(this);

                dclose.SetMessage(ViewModel.CloseAppMessageLabel).SetCancelable(true).SetPositiveButton(ViewModel.YesLabel, (object b, DialogClickEventArgs d) =>
                {
                    this.MoveTaskToBack(true);
                })
                .SetNegativeButton(ViewModel.NoLabel, (object b, DialogClickEventArgs d) =>
                {
                    if (ABEngine.GetInstance(this).IsEngineRunning)
                    {
                        ABEngine.GetInstance(this).StopABConnectivityService();
                        ViewModel.CaligooIsConnected = false;
                        exitFromApp = true;
                    }
                    else
                    {
                        System.Environment.Exit(0);
                    }
                });

                var d = dclose.Create();
                d.Show();
            }
            catch (Exception)
            {
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            // The receivers reach this activity through this static field, set on every start.
            Instance = this;
            // Registers again only after OnStop has unregistered the receiver.
            if (receiverNewState != null && !isReceiverRegistered)
            {
                this.RegisterReceiver(receiverNewState, new IntentFilter("com.evnenia.airbi.NEW_STATE"));
                isReceiverRegistered = true;
            }
            // Row 0 is rebuilt because CurrentTrain may have changed while the activity was
            // stopped. A fresh adapter is assigned rather than notifying the old one.
            if(userMenuTableItems.Count>0)
            {
                userMenuTableItems[0] = new SettingTableItem { Name = ViewModel.TrainTimetableLabel, IcnNameSetting = ViewModel.CurrentTrain != null ? Resource.Drawable.Ico_SelectedTrain : Resource.Drawable.Ico_SelectTrain, BackgroundColor = "#FFFFFF", TextColor = "#000000" };
                userMenuListAdapter = new UserMenuListAdapter(this, userMenuTableItems);
                listUserMenu.Adapter = userMenuListAdapter;
            }
            
        }


        private void CloseButton_Click(object sender, EventArgs e)
        {
            AnimateViewFromBottomToTop();
        }

        /// <summary>
        /// Padding rows have an empty Name and are skipped before the position switch.
        /// </summary>
        private void listSettingView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(userSettingsTableItems[e.Position].Name))
            {

                // Positions 0 to 6 follow the fixed rows built in OnCreate; 7 and 8 depend on the
                // WiFi and logout rows.
                switch (e.Position)
                {
                    case 0:
                        ViewModel.GotoSelectStationCommand.Execute(null);
                        break;
                    case 1:
                        ViewModel.GotoSYMEDORCommand.Execute(null);
                        break;
                    case 2:
                        ViewModel.GotoPromotionsCommand.Execute(null);
                        break;
                    case 3:
                        ViewModel.GotoShoppingCommand.Execute(null);
                        break;
                    case 4:
                        ViewModel.GoToMapsCommand.Execute(null);
                        break;
                    case 5:
                        ViewModel.GotoNewsCommand.Execute(null);
                        break;
                    case 6:
                        ViewModel.GotoContactFormCommand.Execute(null);
                        break;
                    // Position 7 is the WiFi row when an SSID exists. Otherwise it can only be the
                    // inserted logout row, because a padding row there was filtered out above.
                    case 7:
                        if (!string.IsNullOrEmpty(ViewModel.CurrentStation.SSID))
                            ViewModel.GotoWifiHelpCommand.Execute(null);
                        else
                            logoutFromSettings();
                        break;
                    // Reachable only when both the WiFi row and the logout row exist.
                    case 8:
                        logoutFromSettings();
                        break;
                }
            }
        }

        /// <summary>
        /// Removes the last named row, which is the logout row inserted in OnCreate. It then stops
        /// WiFi sharing if connected, refreshes the list and shows the login pane before calling
        /// ViewModel.Logout.
        /// </summary>
        private void logoutFromSettings()
        {
            userSettingsTableItems.RemoveAt(userSettingsTableItems.FindLastIndex(x => !string.IsNullOrEmpty(x.Name)));

            if (ViewModel.CaligooIsConnected && ABEngine.GetInstance(this).IsEngineRunning)
            {
                ABEngine.GetInstance(this).StopABConnectivityService();
                ViewModel.CaligooIsConnected = false;
                System.Console.WriteLine("Caligoo StopABConnectivityService");
            }

            userSettingsAdapter.NotifyDataSetChanged();

            showLoginOrRegisterPanel();

            ViewModel.Logout();
        }

        /// <summary>
        /// Positions follow userMenuTableItems; row 0 is the train timetable and uses the same
        /// command as settings row 1.
        /// </summary>
        private void listUserMenu_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            switch (e.Position)
            {
                case 0:
                    ViewModel.GotoSYMEDORCommand.Execute(null);
                    break;
                case 1:
                    ViewModel.GotoPromotionsCommand.Execute(null);
                    break;
                case 2:
                    ViewModel.GotoShoppingCommand.Execute(null);
                    break;
                case 3:
                    ViewModel.GoToMapsCommand.Execute(null);
                    break;
                case 4:
                    ViewModel.GotoNewsCommand.Execute(null);
                    break;
                case 5:
                    ViewModel.GotoWifiHelpCommand.Execute(null);
                    break;
            }
        }

        // shows login and register on homepage
        private void showLoginOrRegisterPanel()
        {
            LoginRegisterPaneLayout.Visibility = ViewStates.Visible;
            UserLayout.Visibility = ViewStates.Invisible;
            SettingsButton.Visibility = ViewStates.Invisible;

            LinearLayout.LayoutParams registerParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)(55 * density));

            registerParams.SetMargins((int)(20 * density), (int)(10 * density), (int)(20 * density), (int)(25 * density));

            RegisterButton.LayoutParameters = registerParams;

            // Sets the layout to the lowered position directly, without animation.
            HomePageLayout.Top = endYOfHomePageView;
        }

        /// <summary>
        /// Ignored while a detail is open or when there is no current highlight. A highlight with
        /// an empty Destination switches to detail mode (back button shown, search hidden);
        /// otherwise GoToPageCommand navigates with the highlight.
        /// </summary>
        public void viewPager_Click()
        {
            if (!isNewsDetailOpened && CurrentHighlight != null)
            {
                if (string.IsNullOrEmpty(CurrentHighlight.Destination))
                {
                    isNewsDetailOpened = !isNewsDetailOpened;
                    BackButton.Visibility = ViewStates.Visible;
                    SearchButton.Visibility = ViewStates.Invisible;
                }
                else
                {
                    ViewModel.GoToPageCommand.Execute(CurrentHighlight);
                }

            }

        }

        /// <summary>
        /// Reverses viewPager_Click's detail mode and swaps the two header buttons back.
        /// </summary>
        private void BackButton_Click(object sender, EventArgs e)
        {
            isNewsDetailOpened = !isNewsDetailOpened;
            BackButton.Visibility = ViewStates.Invisible;
            SearchButton.Visibility = ViewStates.Visible;
        }

        void Highlights_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only the pager adapter is refreshed; the dot indicators keep the count set in
            // OnCreate.
            homepagePagerAdapter.NotifyChanged();
        }

        /// <summary>
        /// Drags the home layout. Down records the start and the finger-to-top offset. Move sets
        /// Top while it stays strictly between 0 and endYOfHomePageView. Up after a drag snaps down
        /// if the finger ended lower than it started, else up. E.g. top 0, down at 500 gives yDelta
        /// 500; move to 800 gives top 300; up at 800 snaps to the end. Returning true consumes
        /// every event.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            var Y = (int)e.RawY;

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    isHomePageMove = false;
                    startY = Y;
                    // Keeps the layout's position relative to the finger so the layout does not
                    // jump on the first Move.
                    yDelta = Y - HomePageLayout.Top;
                    break;
                case MotionEventActions.Move:
                    isHomePageMove = true;

                    if ((Y - yDelta) > 0 && (Y - yDelta) < endYOfHomePageView)
                    {
                        HomePageLayout.Top = Y - yDelta;
                    }

                    break;

                case MotionEventActions.Up:
                    if (isHomePageMove)
                    {

                        if (Y > startY)
                        {
                            HomePageLayout.Top = endYOfHomePageView;
                            // Recording the settled position lets HomePageLayout_LayoutChange keep
                            // it across relayouts.
                            currentYOfHomePageView = endYOfHomePageView;
                        }
                        else
                        {
                            HomePageLayout.Top = 0;
                            currentYOfHomePageView = 0;
                        }
                    }

                    // Resets drag state so the next gesture starts clean.
                    startY = 0;
                    isHomePageMove = false;
                    break;
                default:
                    break;
            }


            return true;
        }

        /// <summary>
        /// Each view property caches the first FindViewById result. A read before SetContentView
        /// finds nothing, and the next read tries again.
        /// </summary>
        public ImageButton BackButton
        {
            get { return backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.imageButtonBack)); }
        }

        public ImageButton UserMenuButton
        {
            get { return userMenuButton ?? (userMenuButton = FindViewById<ImageButton>(Resource.Id.UserMenuPane)); }
        }

        public ImageButton SearchButton
        {
            get { return searchButton ?? (searchButton = FindViewById<ImageButton>(Resource.Id.homepageHeaderSearchButton)); }
        }

        public ImageButton CloseButton
        {
            get { return closeButton ?? (closeButton = FindViewById<ImageButton>(Resource.Id.closeButton)); }
        }

        public ImageButton SettingsButton
        {
            get { return settingsButton ?? (settingsButton = FindViewById<ImageButton>(Resource.Id.buttonSettings)); }
        }

        public ImageButton HomeUserDetailSliderButton
        {
            get { return homeUserDetailSliderButton ?? (homeUserDetailSliderButton = FindViewById<ImageButton>(Resource.Id.homepageHeaderSliderButton)); }
        }

        public RelativeLayout HomePageLayout
        {
            get { return homePageLayout ?? (homePageLayout = FindViewById<RelativeLayout>(Resource.Id.homepage)); }
        }

        public RelativeLayout UserLayout
        {
            get { return userLayout ?? (userLayout = FindViewById<RelativeLayout>(Resource.Id.userLayout)); }
        }

        public LinearLayout LoginRegisterPaneLayout
        {
            get { return loginRegisterPaneLayout ?? (loginRegisterPaneLayout = FindViewById<LinearLayout>(Resource.Id.buttonsPane)); }
        }

        public TextView TimeText
        {
            get { return timeText ?? (timeText = FindViewById<TextView>(Resource.Id.timeText)); }
        }

        public TextView LoginButton
        {
            get { return loginButton ?? (loginButton = FindViewById<TextView>(Resource.Id.buttonLogin)); }
        }

        public TextView BrowseButtonLabel
        {
            get { return browseButtonLabel ?? (browseButtonLabel = FindViewById<TextView>(Resource.Id.buttonBrowse)); }
        }

        public TextView RegisterButton
        {
            get { return registerButton ?? (registerButton = FindViewById<TextView>(Resource.Id.buttonRegister)); }
        }

        public TextView UserNameText
        {
            get { return userNameText ?? (userNameText = FindViewById<TextView>(Resource.Id.userNameText)); }
        }

        public TextView UserCityText
        {
            get { return userCityText ?? (userCityText = FindViewById<TextView>(Resource.Id.userCityText)); }
        }

        public ImageView UserImage
        {
            get { return userImage ?? (userImage = FindViewById<ImageView>(Resource.Id.userImage)); }
        }

        public LinearLayout PagerController
        {
            get { return pagerController ?? (pagerController = FindViewById<LinearLayout>(Resource.Id.pagerController)); }
        }

        public TextView DescriptionLabel
        {
            get { return descriptionLabel ?? (descriptionLabel = FindViewById<TextView>(Resource.Id.homepageDescriptionTextView)); }
        }

        #region IAccountManagementListener


        /// <summary>
        /// Ignores a null account. Otherwise it starts WiFi sharing with the returned credentials
        /// and unique code under a fixed label, and marks the account as registered. That flag
        /// later picks the registration message in GeneralReceiver.
        /// </summary>
        public void OnAccountCreated(UserAccount account)
        {
            if (account != null)
            {
                System.Console.WriteLine(string.Format("Caligoo OnAccountCreated: {0}", account.Username));

                System.Console.WriteLine("Caligoo StartABWiFiService");
                ABEngine.GetInstance(this).StartABWiFiService(new UserAccount(account.Username, account.Password, "Around Station", account.Unique_code), null);
                                               
                ViewModel.CaligooAccountIsRegistered = true;
            }
        }

        /// <summary>
        /// Errors are only logged; nothing retries account creation.
        /// </summary>
        public void OnAccountError(int p0, string p1)
        {
            System.Console.WriteLine(string.Format("Caligoo OnAccountError: {0} - {1}", p0, p1));
        }

        /// <summary>
        /// Starts WiFi sharing like OnAccountCreated but leaves CaligooAccountIsRegistered
        /// unchanged, so GeneralReceiver chooses its message by IsAutoLogged.
        /// </summary>
        public void OnAccountRetrieved(UserAccount account)
        {
            if (account != null)
            {
                System.Console.WriteLine(string.Format("Caligoo OnAccountRetrieved: {0}", account.Username));

                // Start the default WiFi sharing service
                System.Console.WriteLine("Caligoo StartABWiFiService");
                ABEngine.GetInstance(this).StartABWiFiService(new UserAccount(account.Username, account.Password, "Around Station", account.Unique_code), null);
            }
        }

        public void OnAccountUpdated(UserAccount p0)
        {
            System.Console.WriteLine("Caligoo OnAccountUpdated");
        }

        #endregion

        /// <summary>
        /// Reuses the WiFi question panel that the yes/no buttons in OnCreate hide again.
        /// </summary>
        public void ShowMessage(string text)
        {
            var messageView = FindViewById<RelativeLayout>(Resource.Id.layout_internet_share_questions);
            messageView.Visibility = ViewStates.Visible;
   
            var messageLabel = FindViewById<TextView>(Resource.Id.textView_messageText);
            messageLabel.Text = text;
        }

        /// <summary>
        /// Holds the view model given at construction and updates its connection state from
        /// NEW_STATE broadcasts.
        /// </summary>
        private class GeneralReceiver : BroadcastReceiver
        {
            private HomePageViewModel viewModel;

            public GeneralReceiver(HomePageViewModel vm)
            {
                viewModel = vm;
            }

            /// <summary>
            /// A broadcast counts as connected only when the state is authenticated or connected,
            /// the network is not private and the station has an SSID. Then it records the SSID and
            /// shows the registration, logged or login message, in that order of preference. Any
            /// other broadcast with extras marks WiFi disconnected; one without extras changes
            /// nothing.
            /// </summary>
            public override void OnReceive(Context context, Intent intent)
            {
                String stateString = null;
                var PrivateNetwork = false;
                string action = null;


                if (intent != null && intent.Extras != null)
                {
                    stateString = intent.Extras.GetString(ABConnectivityService.CurrentWifiStatusExtra);
                    PrivateNetwork = intent.Extras.GetBoolean(ABConnectivityService.PrivateNetwork);
                    action = intent.Action;

                    if (action.Equals("com.evnenia.airbi.NEW_STATE") && stateString != null)
                    {
                        if (stateString.Equals("wifi_enabled_authenticated") || stateString.Equals("wifi_enabled_connected"))
                        {
                            if (!PrivateNetwork && !string.IsNullOrEmpty(viewModel.CurrentStation.SSID))
                            {
                                System.Console.WriteLine("Caligoo Wifi Connected");

                                viewModel.CaligooIsConnected = true;
                                viewModel.ConnectedWifiName = ABEngine.GetInstance(context).GetCurrentWiFiNetworkSsid(context);

                                // Reaches the UI through the static Instance set in OnStart.
                                HomePageActivity.Instance.ShowMessage(viewModel.CaligooAccountIsRegistered ? viewModel.RegistrationCaligooMessageLabel : viewModel.IsAutoLogged ? viewModel.LoggedCaligooMessageLabel : viewModel.LoginCaligooMessageLabel);

                                return;
                            }
                        }
                    }

                    System.Console.WriteLine("Caligoo Wifi Disconnected");
                    viewModel.CaligooIsConnected = false;
                    viewModel.ConnectedWifiName = string.Empty;
                }
            }
        }


        /// <summary>
        /// Declared as a manifest receiver for the service-stopped action, so it fires without this
        /// activity registering it.
        /// </summary>
        [BroadcastReceiver(Enabled = true), IntentFilter(new [] { "main_service_stopped_action" })]
        public class ServiceStopReceiver : BroadcastReceiver
        {
            public override void OnReceive(Context context, Intent intent)
            {
                // In case we initially had wrong account credentials

                System.Console.WriteLine("Caligoo StopService LogoutError");

                // The engine is released on every stop; the process then ends only if the back
                // dialog's "No" path set exitFromApp.
                ABEngine.GetInstance(context).Release();

                if (HomePageActivity.Instance.exitFromApp)
                    System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Set in OnStart and read by both receivers.
        /// </summary>
        public static HomePageActivity Instance { get; set; }

        /// <summary>
        /// The flag is cleared before unregistering, so even if UnregisterReceiver throws, the next
        /// OnStart registers again.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();

            try
            {

                // The receiver is registered in OnCreate and again in OnStart after a stop. An
                // exception thrown while unregistering is caught and ignored here.
                if (isReceiverRegistered)
                {
                    isReceiverRegistered = false;
                    this.UnregisterReceiver(receiverNewState);
                }

            }
            catch 
            {
            }
        }

        /// <summary>
        /// Ends the clock loop and detaches the handler, so the view model's highlight collection
        /// no longer holds a reference to this activity.
        /// </summary>
        protected override void OnDestroy()
        {
            clockStopped = true;
            ViewModel.Highlights.CollectionChanged -= Highlights_CollectionChanged;
            base.OnDestroy();
        }

    }
}
