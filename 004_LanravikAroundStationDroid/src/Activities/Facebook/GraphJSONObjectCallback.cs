using System;
using Org.Json;
using Xamarin.Facebook;

namespace Lanravik.AroundStation.Droid.Activities.Facebook
{
    /// <summary>
    /// A Graph request callback that forwards the answer (the JSON object and the response) to
    /// HandleCompleted.
    /// </summary>
    public class GraphJSONObjectCallback<T1, T2> : Java.Lang.Object, GraphRequest.IGraphJSONObjectCallback
        where T1 : JSONObject
        where T2 : GraphResponse
    {
        public Action<T1, T2> HandleCompleted { get; set; }

        public void OnCompleted(JSONObject @object, GraphResponse response)
        {
            if (HandleCompleted != null)
                HandleCompleted((T1)@object, (T2)response);
        }
    }
}
