/*
 * Renders one wizard step as a page: a title, a description, a main image and a step indicator
 * image, with a next-step button shown only on the final step. The pager adapter sets the step's
 * Wizard when it builds the fragment. When the framework rebuilds the fragment, OnCreate restores
 * the Wizard from the step number that OnSaveInstanceState wrote, moving the shared view model's
 * cursor to that step. The button runs the same NextStepCommand that the wizard activity runs on a
 * leftward release from the last page.
 */
using System;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.ViewModels;

namespace Lanravik.AroundStation.Droid.Activities.Wizards
{
    public class WizardFragment : Fragment
    {
        private TextView textTitle;
        private ImageView imageWizard;
        private TextView textDescription;
        private ImageView imagePoint;
        private ImageButton nextStep;
        /// <summary>
        /// Shared with the pager adapter and the activity, so moving its cursor here also changes
        /// what Current returns for them.
        /// </summary>
        private WizardViewModel wizardViewModel;

        public Wizard Wizard { get; set; }

        /// <summary>
        /// Used by the framework when it rebuilds this fragment; the view model comes from the
        /// locator and the Wizard from the step saved in OnSaveInstanceState.
        /// </summary>
        public WizardFragment() : this(App.Locator.Wizard)
        {
        }

        public WizardFragment(WizardViewModel wizardViewModel)
        {
            this.wizardViewModel = wizardViewModel;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (savedInstanceState != null && savedInstanceState.ContainsKey("Step"))
            {
                // Step is stored one above the view model index, so a saved Step of 3 moves to
                // index 2. That is the index the adapter passed to MoveTo when it built the page.
                wizardViewModel.MoveTo(savedInstanceState.GetInt("Step") - 1);
                Wizard = wizardViewModel.Current;
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // A fragment with no Wizard saves no step, and a rebuild of it leaves Wizard null.
            if (Wizard != null)
                outState.PutInt("Step", Wizard.Step);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Any failure here, including a null Wizard, ends in the catch and gives the pager no
            // view for this page.
            try
            {
                var wizardFragmentLayout = inflater.Inflate(Resource.Layout.WizardFragmentLayout, container, false);

                textTitle = wizardFragmentLayout.FindViewById<TextView>(Resource.Id.WizardText);
                imageWizard = wizardFragmentLayout.FindViewById<ImageView>(Resource.Id.WizardImage);
                textDescription = wizardFragmentLayout.FindViewById<TextView>(Resource.Id.WizardDescription);
                imagePoint = wizardFragmentLayout.FindViewById<ImageView>(Resource.Id.ImagePoint);
                nextStep = wizardFragmentLayout.FindViewById<ImageButton>(Resource.Id.NextStep);
                nextStep.Click += nextStep_Click;

                textTitle.Text = Wizard.Title;
                textDescription.Text = Wizard.Description;

                var imageId = Lanravik.AroundStation.Droid.Helper.ResourceHelper.TranslateDrawableWithReflection(Wizard.Image);
                imageWizard.SetImageResource(imageId);

                imagePoint.SetImageResource(Helper.ResourceHelper.TranslateDrawableWithReflection(Wizard.StepImage));

                // Step counts from 1, so with Length 4 only the fragment whose Step is 4 shows the
                // button. Invisible keeps the button's space in the layout on the other pages.
                nextStep.Visibility = Wizard.Step == wizardViewModel.Length ? ViewStates.Visible : ViewStates.Invisible;

                return wizardFragmentLayout;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void nextStep_Click(object sender, EventArgs e)
        {
            // Same command the activity runs on a leftward release from the last page.
            wizardViewModel.NextStepCommand.Execute(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (imageWizard != null)
            {
                imageWizard.Dispose
                    ();
            }
            base.Dispose(disposing);
        }
    }
}
