/*
 * This is the final registration step. It holds two yes/no consents: PersonalDataAccepted, with
 * the buttons named "Marketing", and PrivacyPolicyAccepted, with the buttons named
 * "PrivacyShopping". It also has two links that open pages of the current station's site in a
 * browser. All labels come from the RegisterViewModel, and the next button logs an analytics event
 * and then runs RegisterCommand. When CurrentUser is set, OnCreate calls both "yes" handlers
 * directly, before any click listeners are attached, so both flags start as true. Message handlers
 * are registered in OnCreate and OnRestart and removed in OnStop.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using CommonServiceLocator;

using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.ViewModels;

using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.Adapters;


using GalaSoft.MvvmLight.Helpers;
using MessengerMessages = GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;

using Messages = Lanravik.AroundStation.Messages;

using Flurry.Analytics;

using Android.Net;
using Android.Content.PM;

using Android.Graphics;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "RegisterStep4Activity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RegisterStep4Activity : FragmentActivityBase
    {
        private ImageButton backButton;
        private Button nextButton;
        private ImageButton buttonYesMarketing;
        private ImageButton buttonNoMarketing;
        private ImageButton buttonYesPrivacyShopping;
        private ImageButton buttonNoPrivacyShopping;
		private TextView titleText;
		private TextView privacyLabel;
		private TextView privacyLabelLink;
		private TextView personalDataLabelLink;
		private TextView consensoLabel;
		private TextView siConsensoLabel;
		private TextView noConsensoLabel;
		private TextView siPrivacyLabel;
		private TextView noPrivacyLabel;

        public RegisterStep4Activity()
        {
        }

        public RegisterViewModel ViewModel
        {
            get
            {
                return App.Locator.Register;
            }
        }

        protected override void OnCreate (Android.OS.Bundle bundle)
		{
            base.OnCreate (bundle);

            FlurryAgent.LogEvent ("RegisterStep4Page");

            this.SetContentView (Resource.Layout.RegisterStep4);

			// TitleText is set here and then set again in the CurrentUser branch below, where the
			// last assignment wins.
			TitleText.Text = ViewModel.TitleLabel;

			PrivacyLabel.Text = ViewModel.PrivacyPolicyDescriptionLabel;
			ConsensoLabel.Text = ViewModel.PersonalDataDescriptionLabel;

			SiConsensoLabel.Text = ViewModel.YesLabel;
			NoConsensoLabel.Text = ViewModel.NoLabel; 
							
			SiPrivacyLabel.Text = ViewModel.YesLabel;
			NoPrivacyLabel.Text = ViewModel.NoLabel;

			NextButton.Text = ViewModel.OkButtonLabel;

			PrivacyLabelLink.Text = ViewModel.PrivacyPolicyLinkLabel;
			// Assigning PaintFlags replaces every paint flag on the view with UnderlineText alone.
			// It does not add underline to the flags already set.
			PrivacyLabelLink.PaintFlags = PaintFlags.UnderlineText;
			PrivacyLabelLink.Click += privacyLabel_Click;

			PersonalDataLabelLink.Text = ViewModel.PersonalDataLinkLabel;
			PersonalDataLabelLink.PaintFlags = PaintFlags.UnderlineText;
			PersonalDataLabelLink.Click += PersonalDataLabelLink_Click;

			// When CurrentUser is null, neither handler runs, so the flags keep whatever values
			// the view model holds, and the switch images stay as the layout defines them.
			if (ViewModel.CurrentUser != null) {
				TitleText.Text = ViewModel.EditProfileTitleLabel;
				// The handlers ignore their arguments, so null works here. They run before the
				// listeners below are attached and after SetContentView, which the button getters
				// need.
				this.ButtonYesMarketing_Click (null,null);
				this.ButtonYesPrivacyShopping_Click (null, null);
			} else
				TitleText.Text = ViewModel.TitleLabel;

            this.NextButton.Click += NextButton_Click;
            this.BackButton.Click += BackButton_Click;

			this.ButtonYesMarketing.Click += ButtonYesMarketing_Click;
			this.ButtonNoMarketing.Click += ButtonNoMarketing_Click;
			this.ButtonYesPrivacyShopping.Click += ButtonYesPrivacyShopping_Click;
			this.ButtonNoPrivacyShopping.Click += ButtonNoPrivacyShopping_Click;

			HandleMessages (ViewModel);
        }

        #region Events

        /// <summary>
        /// The analytics event is logged before the command runs, so it is recorded on every tap
        /// whatever the command then does.
        /// </summary>
        void NextButton_Click (object sender, EventArgs e)
        {
            FlurryAgent.LogEvent ("RegisterEvent");

			this.ViewModel.RegisterCommand.Execute (null);
        }



		private void PersonalDataLabelLink_Click (object sender, EventArgs e)
		{
			// The Intent uses ActionView with a URL built from CurrentStation.SiteUrl, so
			// CurrentStation must be set. When CurrentLanguage equals "it", the Italian path is
			// used; any other value, including null, gives the English path. StartActivity throws
			// ActivityNotFoundException if no app can open the URL.
			Intent intent = new Intent(Intent.ActionView);
			if (ViewModel.CurrentLanguage == "it")
				intent.SetData(Android.Net.Uri.Parse(ViewModel.CurrentStation.SiteUrl  + "/it/utente/registrazione/marketing/"));
			else
				intent.SetData(Android.Net.Uri.Parse(ViewModel.CurrentStation.SiteUrl  + "/en/user/register/marketing/"));

			StartActivity(intent);
		}

		/// <summary>
		/// This works like PersonalDataLabelLink_Click but opens the privacy page path.
		/// </summary>
		void privacyLabel_Click (object sender, EventArgs e)
        {
			Intent intent = new Intent(Intent.ActionView);
			if (ViewModel.CurrentLanguage == "it")
				intent.SetData(Android.Net.Uri.Parse(ViewModel.CurrentStation.SiteUrl  + "/it/utente/registrazione/privacy/"));
			else
				intent.SetData(Android.Net.Uri.Parse(ViewModel.CurrentStation.SiteUrl  + "/en/user/register/privacy/"));

			StartActivity(intent);
		}

        /// <summary>
        /// Removing the message handlers here matches their setup in OnCreate. Coming back to this
        /// activity without a new OnCreate registers them again in OnRestart.
        /// </summary>
        protected override void OnStop ()
        {
            base.OnStop ();
            
            DehandleMessages (ViewModel);
        }

        /// <summary>
        /// This restores the handlers that OnStop removed when the activity comes back without a
        /// new OnCreate.
        /// </summary>
        protected override void OnRestart ()
        {
            base.OnRestart ();

            HandleMessages (ViewModel);
        }

        void BackButton_Click (object sender, EventArgs e)
        {
            this.OnBackPressed ();
        }

        /// <summary>
        /// In all four consent handlers, the option just chosen gets switch_off and its partner
        /// gets switch_on. So this button and the "yes" privacy button always show opposite images.
        /// </summary>
        void ButtonNoPrivacyShopping_Click (object sender, EventArgs e)
        {
            // This sets the privacy consent to false; only ButtonYesPrivacyShopping_Click sets it
            // back to true.
            this.ViewModel.PrivacyPolicyAccepted = false;

            this.ButtonNoPrivacyShopping.SetBackgroundResource(Resource.Drawable.switch_off);
            this.ButtonYesPrivacyShopping.SetBackgroundResource(Resource.Drawable.switch_on);
        }

        void ButtonYesPrivacyShopping_Click (object sender, EventArgs e)
        {
            this.ViewModel.PrivacyPolicyAccepted = true;

            this.ButtonYesPrivacyShopping.SetBackgroundResource(Resource.Drawable.switch_off);
			this.ButtonNoPrivacyShopping.SetBackgroundResource(Resource.Drawable.switch_on);
		}

		void ButtonNoMarketing_Click (object sender, EventArgs e)
		{
			// This sets the marketing consent to false and mirrors the images of the privacy pair
			// for the marketing buttons.
			this.ViewModel.PersonalDataAccepted = false;

			this.ButtonNoMarketing.SetBackgroundResource(Resource.Drawable.switch_off);
			this.ButtonYesMarketing.SetBackgroundResource(Resource.Drawable.switch_on);
		}

		void ButtonYesMarketing_Click (object sender, EventArgs e)
		{
			// This is also called from OnCreate when CurrentUser is set, so profile editing starts
			// with marketing consent set to true.
			this.ViewModel.PersonalDataAccepted = true;
	
			this.ButtonYesMarketing.SetBackgroundResource(Resource.Drawable.switch_off);
			this.ButtonNoMarketing.SetBackgroundResource(Resource.Drawable.switch_on);
		}

        public override void OnBackPressed ()
        {
            base.OnBackPressed ();
        }
        #endregion
        #region property accessor gui

        /// <summary>
        /// Each getter below looks its view up once with FindViewById and caches it. A null result
        /// is not kept, so the next call looks it up again. The button getters must first run after
        /// SetContentView, as OnCreate does.
        /// </summary>
        public Button NextButton
        {
            get
            {
                if (this.nextButton == null)
                {
                    this.nextButton = this.FindViewById<Button>(Resource.Id.nextButton);
                }

                return this.nextButton;
            }
        }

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

        public ImageButton ButtonYesMarketing
        {
            get
            {
                if (this.buttonYesMarketing == null)
                {
                    this.buttonYesMarketing = this.FindViewById<ImageButton>(Resource.Id.buttonYesMarketing);
                }

                return this.buttonYesMarketing;
            }
        }

        public ImageButton ButtonNoMarketing
        {
            get
            {
                if (this.buttonNoMarketing == null)
                {
                    this.buttonNoMarketing = this.FindViewById<ImageButton>(Resource.Id.buttonNoMarketing);
                }

                return this.buttonNoMarketing;
            }
        }

        public ImageButton ButtonYesPrivacyShopping
        {
            get
            {
                if (this.buttonYesPrivacyShopping == null)
                {
                    this.buttonYesPrivacyShopping = this.FindViewById<ImageButton>(Resource.Id.buttonYesPrivacyShopping);
                }

                return this.buttonYesPrivacyShopping;
            }
        }

        public ImageButton ButtonNoPrivacyShopping
        {
            get
            {
                if (this.buttonNoPrivacyShopping == null)
                {
					this.buttonNoPrivacyShopping = this.FindViewById<ImageButton>(Resource.Id.buttonNoPrivacyShopping);
                }

                return this.buttonNoPrivacyShopping;
            }
		}


		public TextView TitleText
		{
			get
			{
				if (this.titleText == null)
				{
					this.titleText = this.FindViewById<TextView>(Resource.Id.titleText);
				}

				return this.titleText;
			}
		}
			
		public TextView PrivacyLabel
		{
			get
			{
				if (this.privacyLabel == null)
				{
					this.privacyLabel = this.FindViewById<TextView>(Resource.Id.privacyLabel);
				}

				return this.privacyLabel;
			}
		}

		public TextView PrivacyLabelLink
		{
			get
			{
				if (this.privacyLabelLink == null)
				{
					this.privacyLabelLink = this.FindViewById<TextView>(Resource.Id.privacyLabelLink);
				}

				return this.privacyLabelLink;
			}
		}

		public TextView PersonalDataLabelLink
		{
			get
			{
				if (this.personalDataLabelLink == null)
				{
					this.personalDataLabelLink = this.FindViewById<TextView>(Resource.Id.personalDataLabelLink);
				}

				return this.personalDataLabelLink;
			}
		}

		public TextView ConsensoLabel
		{
			get
			{
				if (this.consensoLabel == null)
				{
					this.consensoLabel = this.FindViewById<TextView>(Resource.Id.consensoLabel);
				}

				return this.consensoLabel;
			}
		}

		public TextView SiConsensoLabel
		{
			get
			{
				if (this.siConsensoLabel == null)
				{
					this.siConsensoLabel = this.FindViewById<TextView>(Resource.Id.siConsensoLabel);
				}

				return this.siConsensoLabel;
			}
		}


		public TextView NoConsensoLabel
		{
			get
			{
				if (this.noConsensoLabel == null)
				{
					this.noConsensoLabel = this.FindViewById<TextView>(Resource.Id.noConsensoLabel);
				}

				return this.noConsensoLabel;
			}
		}

		public TextView SiPrivacyLabel
		{
			get
			{
				if (this.siPrivacyLabel == null)
				{
					this.siPrivacyLabel = this.FindViewById<TextView>(Resource.Id.siPrivacyLabel);
				}

				return this.siPrivacyLabel;
			}
		}

		public TextView NoPrivacyLabel
		{
			get
			{
				if (this.noPrivacyLabel == null)
				{
					this.noPrivacyLabel = this.FindViewById<TextView>(Resource.Id.noPrivacyLabel);
				}

				return this.noPrivacyLabel;
			}
		}

        #endregion
    }
}
