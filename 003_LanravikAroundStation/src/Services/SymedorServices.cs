/*
 * Wraps a remote HTTP API for train arrivals, departures and suggestions, device registration,
 * push tokens and train alerts. Get puts the current train number, language and device into the
 * query string and returns the Data of a BaseResponse, or a new T when the body is empty. Post
 * sends form fields with optional language, API version and user uid query values and returns the
 * parsed PostResponse, or null. The public methods read the shared IApplicationContext and write
 * to it: RegisterDevice sets CurrentDevice, which SetPushToken, AddAlert and RemoveAlert need
 * before they send anything, and GetAlert replaces CurrentTrain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services.Dto;
using Lanravik.AroundStation.Services.Responses;
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services
{
	public class SymedorServices : ISymedorServices
	{
		/// <summary>
		/// Shared state: the train, user, device and language are read from here, and
		/// RegisterDevice and GetAlert write back into it.
		/// </summary>
		readonly IApplicationContext applicationContext;

		public SymedorServices (IApplicationContext applicationContext)
		{
			this.applicationContext = applicationContext;
		}

		/// <summary>
		/// An explicit trainNumber overrides the context's current train. An empty response body
		/// returns new T(), for example an empty list, so callers get no null from an empty body.
		/// </summary>
		async Task<T> Get<T>(string api, SymedorTypes? symedorType = null, string trainNumber = null) where T : new()
		{
			HttpClient client = ServiceUtility.CreateClient ();
            // If both are null, the name parameter formats as an empty value.
            string currentTrainNumber = trainNumber??this.applicationContext.CurrentTrain?.TrainNumber;

			// A null symedorType formats as an empty type value.
			string query = string.Format ("/{0}?name={1}&type={2}&language={3}{4}&deviceuid={5}&os={6}",
				api,
				currentTrainNumber,
				symedorType,
				applicationContext.AppLanguage.ToString(),
				string.Empty,
                    applicationContext.CurrentDevice != null ? applicationContext.CurrentDevice.Id : string.Empty,
                    applicationContext.CurrentDevice != null ? applicationContext.CurrentDevice.OperatingSystem : string.Empty
				);
			// Every parameter travels in the query string, so the POST carries no body.
			HttpResponseMessage responseMessage = await client.PostAsync (query, null);
			string jsonAsString = await responseMessage.Content.ReadAsStringAsync ();

			BaseResponse<T> baseResponse = null;
			if (!string.IsNullOrEmpty (jsonAsString))
				baseResponse = JsonConvert.DeserializeObject<BaseResponse<T>> (jsonAsString);

			// A body that parses to null, such as the literal JSON null, also falls back to new
			// T().
			return baseResponse != null ? baseResponse.Data : new T();
		}

		/// <summary>
		/// Each flag decides only whether its query parameter gets a value, and the parameter name
		/// is always sent. With currentUser false the query has "uid=". An empty body returns null,
		/// so callers must check before they read Result or Message.
		/// </summary>
		async Task<PostResponse<T>> Post<T>(string api, HttpContent content, bool language = true, bool apiVersion = true, bool currentUser = true, bool currentStation = true) where T : class
		{
			HttpClient client = ServiceUtility.CreateClient ();
			// CurrentUser.Uid is read only when currentUser is true, so callers that pass false
			// need no CurrentUser.
			string query = string.Format ("{0}?language={1}&api_version={2}&uid={3}&id_stazione={4}{5}", api, language ? applicationContext.AppLanguage.ToString() : string.Empty,
				apiVersion ? ServiceUtility.ApiVersion : string.Empty, currentUser ? applicationContext.CurrentUser.Uid : string.Empty,
				currentStation ? string.Empty : string.Empty, string.Empty);
			HttpResponseMessage responseMessage = await client.PostAsync (query, content);
			string jsonAsString = await responseMessage.Content.ReadAsStringAsync ();

			PostResponse<T> postResponse = null;
			if (!string.IsNullOrEmpty (jsonAsString))
				postResponse = JsonConvert.DeserializeObject<PostResponse<T>> (jsonAsString);

			return postResponse;
		}

        public async Task<IEnumerable<Arrival>> GetArrivals()
        {
            // Arrivals and departures come from the same endpoint and differ only in the type
            // parameter.
            var tmp = await this.Get<List<ArrivalDto>>("getSYMEDOR", SymedorTypes.Arrivals);
            return ArrivalDto.GetArrivals(tmp);
        }

        public async Task<IEnumerable<Departure>> GetDepartures()
        {
            var tmp = await this.Get<List<DepartureDto>>("getSYMEDOR", SymedorTypes.Departures);
            return DepartureDto.GetDepartures(tmp);
            
        }

        public async Task<IEnumerable<Suggestion>> GetSuggestions()
        {
            // No type is passed, so type formats as empty. CurrentTrain is read without a null
            // check, so it must be set before this is called.
            var tmp = await this.Get<List<SuggestionDto>>("getSuggestions", null, this.applicationContext.CurrentTrain.TrainNumber);
            return SuggestionDto.GetSuggestions(tmp);

        }

		/// <summary>
		/// Each push flag becomes "enabled" or "disabled". The mode is sent as given, with
		/// "sandbox" as the default.
		/// </summary>
		public async Task<bool> RegisterDevice (ApplicationInfo applicationInfo, Device device, string mode = "sandbox",
			bool badge = true, bool alert = true, bool sound = true)
		{
			FormUrlEncodedContent formContent = new FormUrlEncodedContent (new[] { 
				new KeyValuePair<string, string> ("os", device.OperatingSystem),
				new KeyValuePair<string, string> ("appname", applicationInfo.Name),
				new KeyValuePair<string, string> ("appversion", applicationInfo.Version),
				new KeyValuePair<string, string> ("deviceuid", device.Id),
				new KeyValuePair<string, string> ("devicetoken", device.Token),
				new KeyValuePair<string, string> ("devicename", device.Name),
				new KeyValuePair<string, string> ("devicemodel", device.Model),
				new KeyValuePair<string, string> ("deviceversion", device.Version),
				new KeyValuePair<string, string> ("pushbadge", badge ? "enabled" : "disabled"),
				new KeyValuePair<string, string> ("pushalert", alert ? "enabled" : "disabled"),
				new KeyValuePair<string, string> ("pushsound", sound ? "enabled" : "disabled"),
				new KeyValuePair<string, string> ("mode", mode)
				});

			// User and station values are left empty, so registration needs no CurrentUser.
			PostResponse<object> postResponse = await Post<object> ("registerDevice", formContent, true, true, false, false);
			if (postResponse == null || !postResponse.Result)
				return false;

			// The device is stored only when the server reports Result true. The other alert and
			// token methods send nothing until this is set.
			applicationContext.CurrentDevice = device;
			return true;
		}
		
		public async Task<string> SetPushToken ()
		{
			try {
				if(applicationContext.CurrentDevice != null) {
					// The password field is sent when the user has a password. Otherwise the key
					// becomes fb_digest and carries FacebookDigest. The alert methods below reuse
					// the same rule.
					FormUrlEncodedContent formContent = new FormUrlEncodedContent (new [] { 
						new KeyValuePair<string, string> ("email", applicationContext.CurrentUser.Email),
						new KeyValuePair<string, string> (string.IsNullOrEmpty(applicationContext.CurrentUser.Password) ? "fb_digest" : "password", string.IsNullOrEmpty(applicationContext.CurrentUser.Password) ? applicationContext.CurrentUser.FacebookDigest : applicationContext.CurrentUser.Password),
						new KeyValuePair<string, string> ("device_os", applicationContext.CurrentDevice.OperatingSystem),
						new KeyValuePair<string, string> ("token", applicationContext.CurrentDevice.Token)		        								
					});
					
					PostResponse<object> postResponse = await Post<object> ("setPushToken", formContent);
					return postResponse.Message;
				} else
					return string.Empty;
			} catch (Exception) {
				// Any exception returns an empty string, the same value as having no device, so
				// callers cannot tell the two apart.
				return string.Empty;
			}
		}

		public async Task<bool> AddAlert (string mode)
		{
			try {
				if(applicationContext.CurrentDevice != null) {
					FormUrlEncodedContent formContent = new FormUrlEncodedContent (new [] { 
						new KeyValuePair<string, string> ("email", applicationContext.CurrentUser.Email),
						new KeyValuePair<string, string> (string.IsNullOrEmpty(applicationContext.CurrentUser.Password) ? "fb_digest" : "password", string.IsNullOrEmpty(applicationContext.CurrentUser.Password) ? applicationContext.CurrentUser.FacebookDigest : applicationContext.CurrentUser.Password),
						new KeyValuePair<string, string> ("numero_treno", applicationContext.CurrentTrain.TrainNumber),
						new KeyValuePair<string, string> ("mode", mode)		                    
					});
					
					PostResponse<object> postResponse = await Post<object> ("newSYMEDORAlert", formContent);
					// Returns true only when a response arrived and its Result is true.
					return postResponse != null && postResponse.Result == true;
				} else
					return false;
			} catch (Exception) {
				return false;
			}
		}
		
		/// <summary>
		/// Unlike the other alert methods, this one sends its request without checking for a
		/// registered device.
		/// </summary>
		public async Task<bool> GetAlert ()
		{
			try {
				FormUrlEncodedContent formContent = new FormUrlEncodedContent (new [] { 
					new KeyValuePair<string, string> ("email", applicationContext.CurrentUser.Email),
					new KeyValuePair<string, string> (string.IsNullOrEmpty(applicationContext.CurrentUser.Password) ? "fb_digest" : "password", string.IsNullOrEmpty(applicationContext.CurrentUser.Password) ? applicationContext.CurrentUser.FacebookDigest : applicationContext.CurrentUser.Password)					
				});

				PostResponse<AlertDto[]> alertResponse = await Post<AlertDto[]>("getSYMEDORAlert", formContent);
				if (alertResponse == null || !alertResponse.Result)
					return false;

				// Only the first alert is used when the server returns several.
				var tmp = alertResponse.Data != null && alertResponse.Data.Count() > 0 ? alertResponse.Data.FirstOrDefault () : null;

				if (tmp != null) {
					// The greedy group captures everything between the first "(" and the last ")".
					Regex regex = new Regex (@"\((.*)\)");
					applicationContext.CurrentTrain = new CurrentTrain () {
						TrainNumber = tmp.TrainNumber,
						Delay = tmp.Delay,
						Info = tmp.Info,
						Time = tmp.TimeAsString,
						Date = tmp.Date,
						Track = tmp.Platform,
						TrainCategory = tmp.TrainCategory,
						Locality = tmp.Locality,
						TrainStops = tmp.TrainStops != null && tmp.TrainStops.Count() > 0 ? tmp.TrainStops.Select (f => {
							// For "FERMA A: Roma (10:30)", the name is cut just before the space
							// ahead of "(", the prefix is removed and the text trimmed, giving
							// "Roma". The regex gives the time "10:30".
							return new TrainStop () {
								Name = f.Contains ("(") ? f.Substring (0, f.IndexOf ('(') - 1).Replace ("FERMA A:", string.Empty).Trim () : f.Replace ("FERMA A:", string.Empty).Trim (),
								Time = regex.Match (f).Groups [1].ToString ()
							};
						}) : null
					};
				}
				// Returns true on success even when there is no alert, and CurrentTrain is then
				// left unchanged.
				return true;
			} catch (Exception) {
				return false;
			}
		}

		public async Task<string> RemoveAlert ()
		{
			try {
				if(applicationContext.CurrentDevice != null) {
					FormUrlEncodedContent formContent = new FormUrlEncodedContent (new [] { 
						new KeyValuePair<string, string> ("email", applicationContext.CurrentUser.Email),
						new KeyValuePair<string, string> (string.IsNullOrEmpty(applicationContext.CurrentUser.Password) ? "fb_digest" : "password", string.IsNullOrEmpty(applicationContext.CurrentUser.Password) ? applicationContext.CurrentUser.FacebookDigest : applicationContext.CurrentUser.Password)					
					});
					
					PostResponse<object> alertResponse = await Post<object> ("deleteSYMEDORAlert", formContent);
					// Null means the deletion succeeded. Otherwise the server's message is
					// returned as the error text.
					return (alertResponse != null && alertResponse.Result) ? null : alertResponse.Message;
				} else
					return "CurrentDevice null, skip RemoveAlert";
			} catch (Exception e) {
				// Failures come back as the exception's message and are not thrown.
				return e.Message;
			}
		}
	}
}
