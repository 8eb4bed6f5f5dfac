/*
 * Shows the first registration screen: it fills its labels from the shared step-0 view model and
 * binds the login and register buttons to that view model's commands. The Explore button checks
 * how far the user is from the nearby station. When that distance is inside the station range, it
 * shows an overlay with a warning instead of leaving. From the overlay, Yes continues
 * registration, No goes to the home page, and the close button only hides the overlay.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using GalaSoft.MvvmLight.Helpers;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Droid.Infrastructure;
// using Lanravik.AroundStation.Droid.ViewModels; (no such namespace; declaring it would hide Lanravik.AroundStation.ViewModels from ViewModels.X names)
using Android.Graphics;
using Android.Views.Animations;

namespace Lanravik.AroundStation.Droid.Activities
{
	/// <summary>
	/// Locks the screen to portrait with a no-title-bar theme; the layout inflated in OnCreate must
	/// contain every view id looked up below.
	/// </summary>
	[Activity (Label = "Step0Activity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme="@android:style/Theme.NoTitleBar")]		
	public class Step0Activity : FragmentActivityBase
	{
		/// <summary>
		/// Backing fields for views found lazily: each is filled the first time its property is
		/// read and reused after that.
		/// </summary>
		private Button gotoLoginButton;
		private Button gotoRegisterButton;
		private Button gotoHomeButton;
		private TextView titleTextView;
		private TextView descriptionTextView;
        private TextView orTextView;
        public Step0Activity ()
		{
		}

		/// <summary>
		/// Returns the locator's RegisterStep0 instance on every access rather than keeping a copy,
		/// so every read here sees the same shared view model.
		/// </summary>
		public RegisterStep0ViewModel ViewModel 
		{
			get 
			{
				return App.Locator.RegisterStep0;
			}
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// Must run before any view property or FindViewById call, because lookups made before
			// the layout is set return null.
			SetContentView (Resource.Layout.RegisterStep0Layout);
			
            TitleTextView.Text = this.ViewModel.TitleLabel;
			DescriptionTextView.Text = this.ViewModel.DescriptionLabel;
            OrTextView.Text = this.ViewModel.OrLabel;
            GotoHomeButton.Text = this.ViewModel.ExploreButtonLabel;
			GotoLoginButton.Text = this.ViewModel.LoginButtonLabel;
			GotoRegisterButton.Text = this.ViewModel.RegisterButtonLabel;

			// Login and register go straight to view model commands through the MvvmLight binding
			// helper, while Explore uses a plain handler because it must first decide whether to
			// show the overlay.
			GotoLoginButton.SetCommand ("Click", this.ViewModel.GotoLoginCommand);
			GotoRegisterButton.SetCommand ("Click", this.ViewModel.NextStepCommand);
			GotoHomeButton.Click += GotoHomeButton_Click;

			var yesLabel = this.FindViewById<TextView> (Resource.Id.yesText);
            yesLabel.Text = this.ViewModel.YesLabel;
            // Yes hides the overlay and runs the same next-step command as the register button.
            yesLabel.Click += (object b, EventArgs d) => 
				{
					var overlayLayout = this.FindViewById<RelativeLayout> (Resource.Id.LayoutOverlay);
					overlayLayout.Visibility = ViewStates.Gone;
					this.ViewModel.NextStepCommand.Execute (null);
				};


			var noLabel = this.FindViewById<TextView> (Resource.Id.noText);
            noLabel.Text = this.ViewModel.NoLabel;
            // No hides the overlay and goes home, which is what Explore does when no warning is
            // needed.
            noLabel.Click += (object b, EventArgs d) => {
				var overlayLayout = this.FindViewById<RelativeLayout> (Resource.Id.LayoutOverlay);
				overlayLayout.Visibility = ViewStates.Gone;
				this.ViewModel.GotoHomeCommand.Execute (null);
			};


			// The close button only hides the overlay and leaves the user on this screen.
			var closeOverlayButton = this.FindViewById<ImageButton> (Resource.Id.btnCloseOverlayGeolocation);
			closeOverlayButton.Click += (object b, EventArgs d) => 
			{
				var overlayLayout = this.FindViewById<RelativeLayout> (Resource.Id.LayoutOverlay);
				overlayLayout.Visibility = ViewStates.Gone;
			};
        }

	    private void GotoHomeButton_Click (object sender, EventArgs e)
		{
			// Both bounds are strict: with a limit of 200, a distance of 50 shows the overlay,
			// while 0 or any value of 200 and above goes home directly.
			if (ViewModel.DistanceFromTheNearbyStation > 0 
				&& ViewModel.DistanceFromTheNearbyStation < ViewModel.RangeAreaLimitIntoStation) {
				try { 
					var overlayLayout = this.FindViewById<RelativeLayout> (Resource.Id.LayoutOverlay);
					overlayLayout.Visibility = ViewStates.Visible;

					var informationGeolocalizationLabel = FindViewById<TextView> (Resource.Id.informationGeolocalizationLabel);
					informationGeolocalizationLabel.Text = ViewModel.ExploreAppMessageWarningLabel;
				} catch(Exception) { 
					ViewModel.GotoHomeCommand.Execute (null);
				}
			} else {
				ViewModel.GotoHomeCommand.Execute (null);
			}
	    }
		public Button GotoLoginButton 
		{
			get 
			{
				// A null lookup is not stored, so a call made before the layout exists will look
				// the view up again next time.
				return this.gotoLoginButton ?? (this.gotoLoginButton=FindViewById<Button>(Resource.Id.gotoLoginBtn));
			}
		}

		public Button GotoRegisterButton 
		{
			get 
			{
				return this.gotoRegisterButton ?? (this.gotoRegisterButton=FindViewById<Button>(Resource.Id.gotoRegisterBtn));
			}
		}

		public Button GotoHomeButton 
		{
			get 
			{
				return this.gotoHomeButton ?? (this.gotoHomeButton=FindViewById<Button>(Resource.Id.gotoHome));
			}
		}

		public TextView TitleTextView 
		{
			get 
			{
				return this.titleTextView ?? (this.titleTextView=FindViewById<TextView>(Resource.Id.tutorialEventDate));
			}
		}

		public TextView DescriptionTextView 
		{
			get 
			{
				return this.descriptionTextView ?? (this.descriptionTextView=FindViewById<TextView>(Resource.Id.tutorialEventName));
			}
		}

	    public TextView OrTextView
	    {
            get 
			{
				return this.orTextView ?? (this.orTextView=FindViewById<TextView>(Resource.Id.orText));
			}
	    }
	}
}
