// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.GraphRequest, GraphResponse):
// the Graph API "me" request. There is no Facebook Graph API here: a request answers its callback
// with no object and a response that carries the error.

using Org.Json;

namespace Xamarin.Facebook
{
    public class GraphRequest : Java.Lang.Object
    {
        readonly AccessToken accessToken;
        readonly IGraphJSONObjectCallback callback;

        GraphRequest(AccessToken accessToken, IGraphJSONObjectCallback callback)
        {
            this.accessToken = accessToken;
            this.callback = callback;
        }

        public interface IGraphJSONObjectCallback
        {
            void OnCompleted(JSONObject obj, GraphResponse response);
        }

        public static GraphRequest NewMeRequest(AccessToken accessToken, IGraphJSONObjectCallback callback)
        {
            return new GraphRequest(accessToken, callback);
        }

        public void ExecuteAsync()
        {
            var error = accessToken == null
                ? new FacebookException("No Facebook session: the request needs an access token.")
                : new FacebookException("The Facebook Graph API is not available on this device.");
            if (callback != null)
            {
                callback.OnCompleted(null, new GraphResponse(error));
            }
        }
    }

    public class GraphResponse : Java.Lang.Object
    {
        internal GraphResponse(FacebookException error)
        {
            Error = error;
        }

        public FacebookException Error { get; private set; }
    }
}
