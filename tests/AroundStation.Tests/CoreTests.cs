using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading.Tasks;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Utilities;
using Lanravik.AroundStation.ViewModels;
using SQLite;
using Xunit;

namespace AroundStation.Tests
{
    /// <summary>The core's local store over a real in-memory sqlite-net database.</summary>
    public class TestLocalData : LocalData
    {
        public override SQLiteConnection GetConnection() { return new SQLiteConnection(":memory:"); }
    }

    /// <summary>Records every call made on a platform service interface.</summary>
    public class Recorder : DispatchProxy
    {
        public List<string> Calls = new List<string>();

        protected override object Invoke(MethodInfo method, object[] args)
        {
            Calls.Add(method.Name + " " + string.Join(" ", args.Select(a => a is IEnumerable e && !(a is string) ? string.Join(",", e.Cast<object>()) : a)));
            return method.ReturnType == typeof(Task<bool>) ? Task.FromResult(true) : method.ReturnType == typeof(Task) ? Task.CompletedTask : null;
        }
    }

    [Collection("ServiceLocator")]
    public class CoreTests
    {
        [Fact]
        public void LocatorResolvesSharedViewModelsThatNavigate()
        {
            SimpleIoc.Default.Reset();
            var navigation = DispatchProxy.Create<INavigationService, Recorder>();
            var locator = new ViewModelLocator(navigation, DispatchProxy.Create<IDialogService, Recorder>());
            SimpleIoc.Default.Register<ILocalData, TestLocalData>();
            SimpleIoc.Default.Register<INetworkService, NetworkService>();

            Assert.Same(locator.Main, ServiceLocator.Current.GetInstance<MainViewModel>());
            Assert.Same(locator.Register, locator.Register);
            Assert.NotNull(locator.Login);
            Assert.NotNull(locator.SelectStation);

            locator.Main.NavigateToSection("2", null);
            Assert.Equal("NavigateTo SYMEDOR arrivals,fromAlert", ((Recorder)(object)navigation).Calls.Single());
        }

        [Fact]
        public void AddRangeRaisesOneReset()
        {
            var collection = new FastObservableCollection<string>(new[] { "a" });
            var events = new List<NotifyCollectionChangedAction>();
            collection.CollectionChanged += (s, e) => events.Add(e.Action);

            collection.AddRange(new[] { "b", "c", "d" });

            Assert.Equal(new[] { NotifyCollectionChangedAction.Reset }, events);
            Assert.Equal("a,b,c,d", string.Join(",", collection));
        }

        [Fact]
        public void StringTablesAnswerBothLanguages()
        {
            var context = new ApplicationContext { Language = "en" };
            var strings = new ApplicationResourceManager(context);
            Assert.Equal("Yes", strings.GetString("YesLabel"));
            context.Language = "it";
            Assert.Equal("Sì", strings.GetString("YesLabel"));

            var assembly = typeof(ApplicationResourceManager).Assembly;
            var tables = new[] { "it", "en" }.Select(l => new ResourceReader(assembly.GetManifestResourceStream("Lanravik.AroundStation.StringResources.LocalizedStrings_" + l + ".resources"))
                .Cast<DictionaryEntry>().Where(e => !string.IsNullOrEmpty((string)e.Value)).Select(e => (string)e.Key).OrderBy(k => k).ToList()).ToList();
            Assert.Equal(175, tables[0].Count);
            Assert.Equal(tables[0], tables[1]);
        }

        [Fact]
        public void StaticDataImportsCitiesAndProvincesIntoSqlite()
        {
            using (var localData = new TestLocalData())
            {
                var staticData = new StaticData(localData);
                staticData.LoadStaticData();
                staticData.LoadStaticData();

                Assert.Equal(28, localData.Count<City>());
                Assert.Equal(11, localData.Count<Province>());
                Assert.Equal("--Estero", localData.Get<Province>(p => p.Abbreviation == "EE").Single().Name);
                Assert.Equal("015146", localData.Get<City>(c => c.Province == "MI" && c.Name == "Milano").Single().Code);
            }
        }
    }
}
