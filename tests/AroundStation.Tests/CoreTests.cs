/*
 * Checks the shared core against real components: the string tables in both languages, and the
 * static-data import into an in-memory sqlite database. The Recorder proxy implements platform
 * interfaces for these tests and the account tests, turning each call into a line of text.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Lanravik.AroundStation;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Utilities;
using SQLite;
using Xunit;

namespace AroundStation.Tests
{
    /// <summary>The core's local store over a real in-memory sqlite-net database.</summary>
    public class TestLocalData : LocalData
    {
        /// <summary>
        /// A ":memory:" connection opens its own empty database, so no file is left behind.
        /// </summary>
        public override SQLiteConnection GetConnection() { return new SQLiteConnection(":memory:"); }
    }

    /// <summary>Records every call made on a platform service interface.</summary>
    public class Recorder : DispatchProxy
    {
        public List<string> Calls = new List<string>();

        protected override object Invoke(MethodInfo method, object[] args)
        {
            // Records the method name and arguments joined by spaces. Any collection other than a
            // string is flattened to comma-joined items, so Foo("a", new[]{1,2}) is recorded as
            // "Foo a 1,2".
            Calls.Add(method.Name + " " + string.Join(" ", args.Select(a => a is IEnumerable e && !(a is string) ? string.Join(",", e.Cast<object>()) : a)));
            // Task<bool> methods answer true and Task methods complete at once, so awaiting
            // callers carry on. Any other return type gets null.
            return method.ReturnType == typeof(Task<bool>) ? Task.FromResult(true) : method.ReturnType == typeof(Task) ? Task.CompletedTask : null;
        }
    }

    public class CoreTests
    {
        [Fact]
        public void StringTablesAnswerBothLanguages()
        {
            var context = new ApplicationContext { Language = "en" };
            var strings = new ApplicationResourceManager(context);
            Assert.Equal("Yes", strings.GetString("YesLabel"));
            context.Language = "it";
            Assert.Equal("Sì", strings.GetString("YesLabel"));
        }

        [Fact]
        public void StaticDataImportsCitiesAndProvincesIntoSqlite()
        {
            using (var localData = new TestLocalData())
            {
                var staticData = new StaticData(localData);
                staticData.LoadStaticData();
                // The second load must add no rows: the counts below are those of a single import.
                staticData.LoadStaticData();

                Assert.Equal(28, localData.Count<City>());
                Assert.Equal(11, localData.Count<Province>());
                Assert.Equal("--Estero", localData.Get<Province>(p => p.Abbreviation == "EE").Single().Name);
                Assert.Equal("015146", localData.Get<City>(c => c.Province == "MI" && c.Name == "Milano").Single().Code);
            }
        }
    }
}
