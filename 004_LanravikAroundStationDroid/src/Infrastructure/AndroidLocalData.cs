using System.IO;
using Android.App;
using Android.Content;
using Lanravik.AroundStation.Infrastructure;
using SQLite;

namespace Lanravik.AroundStation.Droid.Infrastructure
{
    /// <summary>
    /// The local store in the app's private storage on the device.
    /// </summary>
    public class AndroidLocalData : LocalData
    {
        private const string DatabaseFileName = "aroundstation.db3";

        /// <summary>
        /// Runs from the base constructor, so it uses no field of this class.
        /// </summary>
        public override SQLiteConnection GetConnection()
        {
            var folder = new ContextWrapper(Application.Context).GetDir("database", FileCreationMode.Private);
            return new SQLiteConnection(Path.Combine(folder.ToString(), DatabaseFileName));
        }
    }
}
