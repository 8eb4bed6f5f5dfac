/*
 * Runs a short onboarding tutorial. The constructor builds a fixed array of three pages from
 * localized strings, and a cursor index moves over that array. MoveFirst, MovePrev, MoveNext and
 * MoveTo change the cursor, Current returns the page under it, and CanMovePrev and CanMoveNext
 * report whether a step is possible. The commands ignore the cursor: NextStepCommand navigates to
 * the registration start page and GoBackCommand goes back. The locator keeps one instance, so the
 * cursor position carries over between visits unless MoveFirst is called.
 */
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;

namespace Lanravik.AroundStation.ViewModels
{
    public class WizardViewModel : ViewModelBase
    {
        private readonly IMelvoVelServices melvoVelServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;
        private readonly Wizard[] wizards;
        /// <summary>
        /// Defaults to 0, so Current is the first page before any move.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// Fixed once the array is built; with three pages it is 2.
        /// </summary>
        private readonly int lastIndex;
        private RelayCommand nextStepCommand;
        private RelayCommand goBackCommand;

        public WizardViewModel(
            IMelvoVelServices melvoVelServices,
            INavigationService navigationService,
            IApplicationContext applicationContext,
            IApplicationResourceManager resourceManager)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
            // resourceManager must already be assigned here, because InitWizards reads every title
            // and description through it.
            this.wizards = InitWizards();
            this.lastIndex = this.wizards.Length - 1;
        }

        public RelayCommand NextStepCommand
        {
            get
            {
                return this.nextStepCommand ?? (this.nextStepCommand = new RelayCommand(
                            () =>
                            {
                                // Goes to the registration start whichever tutorial page is
                                // current.
                                this.navigationService.NavigateTo(ViewModelLocator.RegisterStep0Key);
                            },
                            () => true
                        ));
            }
        }

        public RelayCommand GoBackCommand
        {
            get
            {
                return this.goBackCommand ?? (this.goBackCommand = new RelayCommand(
                            () =>
                            {
                                this.navigationService.GoBack();
                            },
                            () => true
                    ));
            }
        }

        /// <summary>
        /// Step numbers start at 1, while the cursor starts at 0. The third page uses the Wizard05
        /// resource keys and the tutorial05 image.
        /// </summary>
        private Wizard[] InitWizards()
        {
            var locWizards = new[]
            {
                new Wizard()
                {
                    Step = 1,
                    Title = resourceManager.GetString("Wizard01TitleLabel1"),
                    Description = resourceManager.GetString("Wizard01DescriptionLabel"),
                    Image = "tutorial01",
                    StepImage = "icn_point01"
                },
                new Wizard()
                {
                    Step = 2,
                    Title = resourceManager.GetString("Wizard02TitleLabel1"),
                    Description = resourceManager.GetString("Wizard02DescriptionLabel"),
                    Image = "tutorial02",
                    StepImage = "icn_point02"
                },
                new Wizard()
                {
                    Step = 3,
                    Title = resourceManager.GetString("Wizard05TitleLabel1"),
                    Description = resourceManager.GetString("Wizard05DescriptionLabel"),
                    Image = "tutorial05",
                    StepImage = "icn_point03"
                }
            };

            return locWizards;
        }

        /// <summary>
        /// Number of wizards
        /// </summary>
        public int Length
        {
            get
            {
                return this.wizards.Length;
            }
        }

        /// <summary>
        /// Go to the first wizard.
        /// </summary>
        public void MoveFirst()
        {
            currentIndex = 0;
        }

        /// <summary>
        /// Go to the previous wizard.
        /// </summary>
        public void MovePrev()
        {
            // Clamped: on the first page the call does nothing and does not throw.
            if (currentIndex > 0)
                currentIndex--;
        }

        /// <summary>
        /// Go to the next wizard.
        /// </summary>
        public void MoveNext()
        {
            // Clamped at lastIndex in the same way, so extra calls on the last page have no
            // effect.
            if (currentIndex < lastIndex)
                currentIndex++;
        }

        /// <summary>
        /// Go to the item at the specified position.
        /// </summary>
        /// <param name="position">the position to go to</param>
        public void MoveTo(int position)
        {
            // Unlike MovePrev and MoveNext, an out-of-range position throws. With three pages,
            // MoveTo(3) throws with a message giving the range 0 to 2.
            if (position >= 0 && position <= lastIndex)
                currentIndex = position;
            else
                throw new System.IndexOutOfRangeException(string.Format("{0} is an invalid position. Must be between 0 and {1}", position, lastIndex));
        }

        public Wizard Current
        {
            get
            {
                // The index is always valid, because every move method keeps currentIndex between
                // 0 and lastIndex.
                return this.wizards[currentIndex];
            }
        }

        /// <summary>
        /// Uses the same test as MovePrev, so it is false exactly when MovePrev would do nothing.
        /// </summary>
        public bool CanMovePrev
        {
            get
            {
                return (currentIndex > 0);
            }
        }

        /// <summary>
        /// Matches the guard in MoveNext; on page index 2 of 3 it is false.
        /// </summary>
        public bool CanMoveNext
        {
            get
            {
                return (currentIndex < lastIndex);
            }
        }
    }
}
