/*
 * Abstract SQLite store whose subclass supplies the connection through GetConnection. The
 * constructor takes that connection once, creates the sixteen tables the app uses, and empties the
 * station-content tables while leaving User, Settings, TappedPromotion, TappedNotification,
 * BackgroundFetch, City and Province rows in place. The generic methods then read, write and
 * delete rows of any mapped type over that one shared connection. All of them except the search
 * turn errors into a neutral result such as 0, null, default or false.
 */
using System;
using Lanravik.AroundStation.Model;
using SQLite;
using Lanravik.AroundStation.Exceptions;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Linq;

namespace Lanravik.AroundStation.Infrastructure
{
	public abstract class LocalData : ILocalData, IDisposable
    {
        private readonly SQLiteConnection database;


        /// <summary>
        /// Invoked from the base constructor, so an override runs before the derived class's
        /// constructor body.
        /// </summary>
        public abstract SQLiteConnection GetConnection();
        public LocalData()
        {
			try {
				database = GetConnection();
				database.CreateTable<Station>();
				database.CreateTable<SuggestionTag>();
				database.CreateTable<News>();
				database.CreateTable<Service>();
				database.CreateTable<Store>();
				database.CreateTable<Promotion>();
				database.CreateTable<Highlight>();
				database.CreateTable<Floor>();
				database.CreateTable<User>();
				database.CreateTable<Settings>();
				database.CreateTable<TappedPromotion>();
				database.CreateTable<Notification>();
				database.CreateTable<TappedNotification>();
                database.CreateTable<BackgroundFetch>();
                database.CreateTable<City>();
                database.CreateTable<Province>();

				// Content tables are emptied on every construction, so station data must be
				// reloaded after creating an instance.
				database.DeleteAll<Station>();
				database.DeleteAll<SuggestionTag>();
				database.DeleteAll<News>();
				database.DeleteAll<Service>();
				database.DeleteAll<Store>();
				database.DeleteAll<Promotion>();
				database.DeleteAll<Highlight>();
				database.DeleteAll<Floor>();
				database.DeleteAll<Notification>();
			} 
			catch(Exception) {}
        }
        #region ILocalData implementation
        /// <summary>
        /// Returns 0 both for an empty table and when the query fails.
        /// </summary>
        public int Count<T>() where T : new()
        {
            try
            {
                int c = database.Table<T>().Count();
                return c;
            }
            catch (Exception e)
            {
                return 0;
            }
        }
        /// <summary>
        /// Null, not an empty list, signals an error.
        /// </summary>
        public IEnumerable<T> Get<T>() where T : new()
        {
            try
            {
                var elements = database.Table<T>().ToList<T>();
                return elements;
            }
            catch (Exception e)
            {
                return null;
            }
        }
        public IEnumerable<T> Get<T>(Expression<Func<T, bool>> predicate) where T : new()
        {
            try
            {
                var e = database.Table<T>().Where(predicate).ToList<T>();
                return e;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Lookup by primary key; Get throws when no row matches, so a missing id returns
        /// default(T), which is null for these classes.
        /// </summary>
        public T GetById<T>(string id) where T: new()
        {
            try
            {
                T element = database.Get<T>(id);
                return element;
            }
            catch (Exception e)
            {
                return default(T);
            }
        }

        /// <summary>
        /// The table name is taken from the class name, so T must map to a table of that name with
        /// a StationId column, otherwise null is returned.
        /// </summary>
        public IEnumerable<T> GetByStationId<T>(string stationId) where T : new()
        {
            try
            {
                return database.Query<T>("SELECT * FROM " + typeof(T).Name + " WHERE StationId = ?",stationId);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public async Task<IEnumerable<SearchElement >> SearchElementByParamAndStationId(string param, string stationId)
        {
            try
            {
				return await Task.Run<IEnumerable <SearchElement>>(() => {

					// E.g. param "caf" becomes %CAF%, matching any title, subtitle or description
					// containing it after upper(); a null param throws here and reaches the caller
					// through the rethrow.
					var pattern = String.Format("%{0}%", param.ToUpper());
					var stores = database.Query<Store>("SELECT * FROM Store WHERE StationId = ? AND (upper(Title) LIKE ? OR upper(SubTitle) LIKE ? OR upper(Description) LIKE ?)", stationId, pattern, pattern, pattern);
					var services = database.Query<Service>("SELECT * FROM Service WHERE StationId = ? AND (upper(Title) LIKE ? OR upper(SubTitle) LIKE ? OR upper(Description) LIKE ?)", stationId, pattern, pattern, pattern);
					var promotions = database.Query<Promotion>("SELECT * FROM Promotion WHERE StationId = ? AND (upper(Title) LIKE ? OR upper(SubTitle) LIKE ? OR upper(Description) LIKE ?)", stationId, pattern, pattern, pattern);
					var news = database.Query<News>("SELECT * FROM News WHERE StationId = ? AND (upper(Title) LIKE ? OR upper(SubTitle) LIKE ? OR upper(Description) LIKE ?)", stationId, pattern, pattern, pattern);

					// Query returns lists, so the database work finishes inside Task.Run, while
					// these projections and Unions run lazily when the caller enumerates.
					// SearchElement does not override equality, so Union compares by reference and
					// keeps every hit, in store, service, promotion, news order.
					return stores.Select((s) => { return new SearchElement { Id = s.Id, Floor = s.FloorNumber, Title = s.Title, Type = ElementTypeSearch.STORE }; })
					.Union<SearchElement>(services.Select((s) => { return new SearchElement { Id = s.Id, Floor = s.FloorNumber, Title = s.Title, Type = ElementTypeSearch.SERVICE }; }))
					.Union<SearchElement>(promotions.Select((p) => { return new SearchElement { Id = p.Id, Title = p.Title, ExpiryDate = p.ExpirationDate, Type = ElementTypeSearch.PROMOTION }; }))
					.Union<SearchElement>(news.Select((n) => { return new SearchElement { Id = n.Id, Title = n.Title, Date = n.Date, Type = ElementTypeSearch.NEWS }; }));
				
				});
            }
            catch (Exception e)
            {
                // Unlike the other methods, failures go on to the caller rather than becoming a
                // neutral value.
                throw e;
            }
        }

		/// <summary>
		/// Same naming rule as GetByStationId, also needing a UserId column, as TappedPromotion
		/// has.
		/// </summary>
		public IEnumerable<T> GetByStationIdAndUserId<T>(string stationId, string userId) where T : new()
		{
			try
			{
				return database.Query<T>("SELECT * FROM " + typeof(T).Name + " WHERE StationId = ? AND UserId = ?", stationId, userId);
			}
			catch (Exception e)
			{
				return null;
			}
		}
		/// <summary>
		/// A row whose primary key already exists is overwritten rather than duplicated.
		/// </summary>
		public bool Save<T>(T item) where T : new()
        {
            try
            {
                database.InsertOrReplace(item);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        /// <summary>
        /// Each element is written on its own, so a failure part-way returns false while earlier
        /// elements stay saved.
        /// </summary>
        public bool Save<T>(IEnumerable<T> elements) where T : new()
        {
            try
            {
				foreach (T element in elements)
						database.InsertOrReplace(element);
                return true;
            }
			catch (Exception e)
            {
				return false;
            }
        }

		/// <summary>
		/// InsertAll runs in one transaction, so a failure returns false and keeps none of this
		/// batch; existing keys are not replaced.
		/// </summary>
		public bool BulkInsert<T>(IEnumerable<T> elements) where T : new()
        {
            try
            {
                database.InsertAll(elements);
                return true;
            }
			catch (Exception e)
            {
				return false;
            }
        }

        public void Dispose()
        {
            if (database != null)
                database.Dispose();
        }

		/// <summary>
		/// Delete throws NotSupportedException when T's mapping has no primary key; the fallback
		/// then takes the mapping of the object's runtime type, which can differ from T, and
		/// deletes by its key.
		/// </summary>
		public bool Delete<T>(T objectToDelete) where T : new() 
		{
			try
			{
				database.Delete<T>(objectToDelete);
				return true;
			}
			catch (NotSupportedException e)
			{
				var mapping = database.GetMapping(objectToDelete.GetType());
				var pk = mapping.PK;
				if (pk != null)
				{
					// E.g. for a table Store keyed by Id this runs delete from "Store" where "Id"
					// = ? bound to the object's Id, and reports true only if a row was removed.
					var q = string.Format("delete from \"{0}\" where \"{1}\" = ?", mapping.TableName, pk.Name);
					var count = database.Execute(q, pk.GetValue(objectToDelete));

					return count > 0;
				}
				else
				{
					// With no key on the runtime type either, nothing runs and true is returned.
					return true;
				}

			}
			catch (Exception e)
			{
				return false;
			}
		}
		public bool DeleteAll<T>() where T : new() 
		{
			try
			{
				database.DeleteAll<T>();
				return true;
			}
			catch (Exception e)
			{
				return false;
			}
		}
        #endregion
    }
}
