using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Host;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Droid;
using Lanravik.AroundStation.Droid.Activities;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.ViewModels;
using Xunit;

namespace AroundStation.Tests
{
    /// <summary>
    /// The app's navigation and message dialogs, on a host that records what it is asked to start
    /// and show.
    /// </summary>
    [Collection("ServiceLocator")]
    public class AppNavigationTests : System.IDisposable
    {
        class RecordingHost : DeviceHost
        {
            public readonly List<Intent> Started = new List<Intent>();
            public readonly List<Dialog> Dialogs = new List<Dialog>();
            public override void StartActivity(Context from, Intent intent) { Started.Add(intent); }
            public override void ShowDialog(Dialog dialog) { Dialogs.Add(dialog); }
        }

        readonly RecordingHost host = new RecordingHost();
        readonly FragmentActivityBase current = new FragmentActivityBase();

        public AppNavigationTests()
        {
            DeviceHost.Current = host;
            FragmentActivityBase.CurrentActivity = current;
        }

        public void Dispose()
        {
            DeviceHost.Current = null;
            FragmentActivityBase.CurrentActivity = null;
        }

        [Fact]
        public void NavigateToStartsTheConfiguredActivityAndHandsOnItsParameter()
        {
            SimpleIoc.Default.Reset();
            Assert.NotNull(App.Locator);
            var nav = (FragmentNavigationService)ServiceLocator.Current.GetInstance<INavigationService>();
            var parameter = new[] { "station", "2" };

            nav.NavigateTo("Loading", parameter);

            var intent = host.Started.Single();
            Assert.Equal(typeof(LoaderActivity).FullName, intent.Component.ClassName);
            Assert.Same(parameter, nav.GetAndRemoveParameter<string[]>(intent));
            Assert.Null(nav.GetAndRemoveParameter(intent));
        }

        [Fact]
        public void HandledMessageShowsADialogWhoseButtonsCallBack()
        {
            var viewModel = new MessagingViewModelBase();
            var answers = new List<bool>();
            current.HandleMessages(viewModel);

            viewModel.CallShowMessage(MessageType.Alert, "Title", "Leave?", "Yes", "No", answers.Add);
            var dialog = (AlertDialog)host.Dialogs.Single();
            Assert.Equal("Leave?", dialog.Message);
            dialog.GetButton((int)DialogButtonType.Negative).PerformClick();
            Assert.Equal(new[] { false }, answers);

            current.DehandleMessages(viewModel);
            viewModel.CallShowMessage(MessageType.Info, "Title", "Again", "OK", null, answers.Add);
            Assert.Single(host.Dialogs);
        }
    }
}
