/*
 * Generic local store for model types, where every type argument needs a public parameterless
 * constructor. It offers counting, full or expression-filtered reads, and lookups by id, by
 * station, or by station and user. Writes cover single or batch saves, bulk inserts, single and
 * full deletes, each reporting success as a bool. Search over station elements is asynchronous,
 * and holders should dispose the store.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

using Lanravik.AroundStation.Model;

namespace Lanravik.AroundStation.Infrastructure
{
    public interface ILocalData : IDisposable
    {
        int Count<T>() where T : new();
		IEnumerable<T> Get<T>() where T : new();
		IEnumerable<T> Get<T>(Expression<Func<T, bool>> predicate) where T : new();
		T GetById<T>(string id) where T : new();
		IEnumerable<T> GetByStationId<T>(string stationId) where T : new();
    	IEnumerable<T> GetByStationIdAndUserId<T>(string stationId, string userId) where T : new();

        bool Save<T>(IEnumerable<T> elements) where T : new();

        bool Save<T>(T element) where T : new();

		bool BulkInsert<T>(IEnumerable<T> elements) where T : new();

        bool Delete<T>(T objectToDelete) where T : new();

        bool DeleteAll<T>() where T : new();

		Task<IEnumerable<SearchElement>> SearchElementByParamAndStationId (string param, string stationId);
    }
}
