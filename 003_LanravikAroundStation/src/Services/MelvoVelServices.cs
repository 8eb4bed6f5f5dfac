/*
 * Fetches station data from a web service, caches it through ILocalData, and sends form posts for
 * contact, login, registration and profile changes. Most read methods pass a lambda that calls Get
 * and maps DTOs to model objects into GetFromLocalOrCallService. That helper returns stored items
 * when any exist and calls the service only to fill an empty store. Get and Post build their URLs
 * from Config.WSHOST and the station id in applicationContext, so CurrentStation must be set for
 * most calls; GetStations and GetNewNotifications supply their own id to Get. Login and Logout
 * keep applicationContext.CurrentUser and the stored User in step, and tapped notifications are
 * tracked locally so later fetches can leave them out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Lanravik.AroundStation.Helpers;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services.Dto;
using Lanravik.AroundStation.Services.Responses;
using Lanravik.AroundStation.Services.Exceptions;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Resources;
using System.Net.Http.Headers;

namespace Lanravik.AroundStation.Services
{
    /// <summary>
    /// Holds no state beyond the four injected collaborators. The current station and user are read
    /// from applicationContext on each call, so results follow whatever context is set when a
    /// method runs.
    /// </summary>
    public class MelvoVelServices : IMelvoVelServices
    {
        private readonly IApplicationContext applicationContext;
        private readonly ILocalData localData;
        private readonly INetworkService networkService;
        private readonly IApplicationResourceManager resourceManager;

        public MelvoVelServices(IApplicationContext applicationContext, ILocalData localData, INetworkService networkService, IApplicationResourceManager resourceManager)
        {
            this.applicationContext = applicationContext;
            this.localData = localData;
            this.networkService = networkService;
            this.resourceManager = resourceManager;
        }

        /// <summary>
        /// Builds "{WSHOST}station/{stationId}/{api}[/{elementType}][/{id}]", for example station 7
        /// and getElements with Store giving ".../station/7/getElements/Store". Requires
        /// CurrentStation to be set unless stationId is given.
        /// </summary>
        private async Task<T> Get<T>(string api, ElementTypes? elementType = null, string id = null, string stationId = null)
            where T : new()
        {
            // A new client is created and disposed for every request. The 20-second timeout
            // surfaces as the TaskCanceledException handled below.
            using (var httpClient = new HttpClient())
            {
                httpClient.Timeout = TimeSpan.FromMilliseconds(20000);

                // A passed stationId overrides CurrentStation. With neither, reading
                // CurrentStation.Id throws NullReferenceException before any request is made.
                var url = Config.WSHOST + "station/" + (stationId ?? applicationContext.CurrentStation.Id) + "/" + api;

                if (elementType != null)
                {
                    // The enum value is appended by its name, so ElementTypes.Store adds "/Store".
                    url += "/" + elementType;
                }

                if (id != null)
                {
                    url += "/" + id;
                }

                

                try
                {

                    // GetStringAsync throws on a non-success status. That exception falls to the
                    // general catch below and is rethrown.
                    var httpResponse = await httpClient.GetStringAsync(url);

                    var tt = typeof(T);
                    // When T is string, the raw body is returned unparsed, so the BaseResponse
                    // envelope and its error check are skipped.
                    if (tt == typeof(string))
                    {
                        return (T)Convert.ChangeType(httpResponse, typeof(T));
                    }
                    else
                    {
                        // Otherwise the body must be a BaseResponse envelope. A non-null Error
                        // becomes a WebServiceException with its code and message; if there is no
                        // error, Data is returned as it is, which may be null.
                        var response = Newtonsoft.Json.JsonConvert.DeserializeObject<BaseResponse<T>>(httpResponse);

                        if (response.Error != null)
                        {
                            throw new WebServiceException(response.Error.Code, response.Error.Message);
                        }

                        return response.Data;
                    }
                }
                catch (TaskCanceledException)
                {
                    // A timeout is reported as a WebServiceException with code 2, so callers see
                    // one exception type for both server errors and timeouts.
                    throw new WebServiceException(002, "Server Occupato");
                }
                catch (Exception ex)
                {
                    // Any other failure propagates to the caller, including the
                    // WebServiceException thrown from an Error envelope.
                    throw ex;
                }
            }
        }



        /// <summary>
        /// Unlike Get, this does not check the HTTP status: whatever body arrives is deserialized,
        /// so callers judge success only by Result. The timeout is HttpClient's default, and
        /// network or parsing errors propagate to the caller.
        /// </summary>
        private async Task<PostResponse<T>> Post<T>(string api, HttpContent content) where T : class
        {
            using (var httpClient = new HttpClient())
            {
                // There is no stationId parameter, so a station must be selected before any post,
                // login included.
                var url = Config.WSHOST + "station/" + applicationContext.CurrentStation.Id + "/" + api;

                var httpResponse = await httpClient.PostAsync(url, content);

                var response = await httpResponse.Content.ReadAsStringAsync();

                var result = Newtonsoft.Json.JsonConvert.DeserializeObject<PostResponse<T>>(response);

                return result;
            }
        }

        /// <summary>
        /// Cache-first read: local items are returned when present, and the service is called only
        /// when none are stored. With useCurrentStationiId the lookup covers only the current
        /// station's rows, so switching to a station with no cached rows triggers a fetch. An empty
        /// service result is returned but not saved, so the next call asks the service again.
        /// Exceptions from serviceCall are not caught here.
        /// </summary>
        private async Task<IEnumerable<T>> GetFromLocalOrCallService<T>(Func<Task<IEnumerable<T>>> serviceCall, bool useCurrentStationiId = false)
            where T : new()
        {
            var localItems = default(IEnumerable<T>);

            if (useCurrentStationiId)
            {
                localItems = localData.GetByStationId<T>(applicationContext.CurrentStation.Id);
            }
            else
            {
                localItems = localData.Get<T>();
            }

                // Null and empty are treated alike: both mean nothing is cached.
                if (localItems == null || localItems.Count() == 0)
                {
                    var dtoItems = await serviceCall();
                                        
                    
                    if (dtoItems != null && dtoItems.Count() > 0)
                    {
                        localData.Save(dtoItems);
                    }

                    return dtoItems;
                }

            return localItems;
        }

        /// <summary>
        /// Ignores anything already cached and calls the service every time. A non-empty result is
        /// saved, nothing stored is deleted here, and a null or empty result is returned unchanged.
        /// </summary>
        private async Task<IEnumerable<T>> GetFromServiceAndSaveLocal<T>(Func<Task<IEnumerable<T>>> serviceCall)
            where T : new()
        {
            var localItems = default(IEnumerable<T>);
            localItems = await serviceCall();

            if (localItems != null && localItems.Count() > 0)
            {
                localData.Save(localItems);
            }

            return localItems;
        }

        /// <summary>
        /// Stations are cached without a station filter. The request is sent under the current
        /// station's id, or "0" when none is selected, so it works before CurrentStation is set;
        /// Get would otherwise dereference CurrentStation.
        /// </summary>
        public async Task<IEnumerable<Station>> GetStations()
        {
            return await this.GetFromLocalOrCallService<Station>(async () =>
            {
                var elements = await this.Get<List<StationDto>>("getStationsList", stationId: applicationContext.CurrentStation?.Id ?? "0");
                return StationDto.GetStations(elements);
            });
        }

        /// <summary>
        /// Suggestion tags are cached without a station filter, so once any tags are stored, later
        /// calls return them without calling the service.
        /// </summary>
        public async Task<IEnumerable<SuggestionTag>> GetSuggestionTags()
        {
            return await this.GetFromLocalOrCallService<SuggestionTag>(async () =>
            {
                var elements = await this.Get<List<SuggestionTagDto>>("getSuggestionTags");
                return SuggestionTagDto.GetSuggetionTags(elements);
            });
        }

        /// <summary>
        /// Station-scoped reads like this one pass true, so the cache is checked per station. They
        /// also hand CurrentStation.Id to the mapper, the same id that keys the cache lookup.
        /// </summary>
        public async Task<IEnumerable<News>> GetNews()
        {
            return await this.GetFromLocalOrCallService<News>(async () =>
            {
                var elements = await this.Get<List<ElementDto>>("news");
                return ElementDto.GetNews(elements, applicationContext.CurrentStation.Id);
            }, true);
        }

        public async Task<IEnumerable<Service>> GetServices()
        {
            return await this.GetFromLocalOrCallService<Service>(async () =>
            {
                // Services and stores share the getElements endpoint and ElementDto. They differ
                // only in the element type added to the URL and the mapper used.
                var elements = await this.Get<List<ElementDto>>("getElements", ElementTypes.Service);
                return ElementDto.GetServices(elements, applicationContext.CurrentStation.Id);
            }, true);
        }

        public async Task<IEnumerable<Store>> GetStores()
        {
            return await this.GetFromLocalOrCallService<Store>(async () =>
            {
                var elements = await this.Get<List<ElementDto>>("getElements", ElementTypes.Store);
                return ElementDto.GetStores(elements, applicationContext.CurrentStation.Id);
            }, true);
        }

        public async Task<IEnumerable<Promotion>> GetPromotions()
        {
            return await this.GetFromLocalOrCallService<Promotion>(async () =>
            {
                var elements = await this.Get<List<PromotionDto>>("getPromotionsList");

                return PromotionDto.GetPromotions(elements, applicationContext.CurrentStation.Id);
            }, true);
        }

        /// <summary>
        /// Reads only from local storage, filtered by the current station and the current user.
        /// Both must be set, or the Id accesses throw.
        /// </summary>
        public IEnumerable<TappedPromotion> GetTappedPromotions()
        {
            return localData.GetByStationIdAndUserId<TappedPromotion>(applicationContext.CurrentStation.Id, applicationContext.CurrentUser.Id);
        }

        public async Task<IEnumerable<Floor>> GetMaps()
        {
            return await this.GetFromLocalOrCallService<Floor>(async () =>
            {
                var elements = await this.Get<List<FloorDto>>("getMap");

                return FloorDto.GetMaps(elements, applicationContext.CurrentStation.Id);
            }, true);
        }

        /// <summary>
        /// Favorites bypass both the cache and the DTO mapping. Every call hits the service and
        /// deserializes straight into Favorite.
        /// </summary>
        public async Task<IEnumerable<Favorite>> GetFavorites()
        {
            var elements = await this.Get<List<Favorite>>("getFavoritesList");

            return elements;
        }

        public async Task<IEnumerable<Highlight>> GetHighlights()
        {
            return await this.GetFromLocalOrCallService<Highlight>(async () =>
            {
                var elements = await this.Get<List<HighlightDto>>("getHighlights");

                return HighlightDto.GetHighlights(elements, applicationContext.CurrentStation.Id);
            }, true);
        }

        /// <summary>
        /// Returns the server's Result. Any exception gives false, so a rejected message and a
        /// network or parsing failure look the same to the caller.
        /// </summary>
        public async Task<bool> SendMessage(string name, string email, string message, string verificationCode)
        {
            try
            {
                var content = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("name", name),
                        new KeyValuePair<string, string>("email", email),
                        new KeyValuePair<string, string>("message", message),
                        new KeyValuePair<string, string>("code", verificationCode)
                    });

                var response = await this.Post<object>("contacts", content);

                return response.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns an empty string on success. Otherwise it returns the server's Message when
        /// Result is false, or the exception text prefixed with "Login Exception: ". A non-empty
        /// fbDigest sends only fb_digest, leaving email and password out of the request.
        /// </summary>
        public async Task<string> Login(string email, string password, string fbDigest)
        {
            try
            {
                FormUrlEncodedContent content = null;

                if (string.IsNullOrEmpty(fbDigest))
                {
                    content = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("email", email),
                        new KeyValuePair<string, string>("password", password)
                    });
                }
                else
                {
                    content = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("fb_digest", fbDigest)
                    });
                }

                var response = await this.Post<UserDto>("login", content);

                if (!response.Result)
                {
                    return response.Message;
                }

                // CurrentUser is assigned before the save. If Save throws, the context still holds
                // the user while the method returns an exception message.
                applicationContext.CurrentUser = UserDto.GetUser(response.Data, password, fbDigest);
                localData.Save<User>(applicationContext.CurrentUser);

                return string.Empty;
            }
            catch (Exception ex)
            {
                return "Login Exception: " + ex.Message;
            }
        }

        /// <summary>
        /// Deletes every stored User, not only the current one, then clears CurrentUser. The work
        /// is synchronous, and the Task only wraps the result.
        /// </summary>
        public async Task<bool> Logout()
        {
            try
            {
                localData.DeleteAll<User>();
                applicationContext.CurrentUser = null;
                return await Task.FromResult<bool>(true);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Chooses the endpoint from the context: with no CurrentUser it posts to register,
        /// otherwise to modProfile. The fbDigest branch sends fb_digest in place of password. Both
        /// branches send personalData as "SI" or "NO", and errors come back as text in the same way
        /// as Login.
        /// </summary>
        public async Task<string> RegisterOrUpdateProfile(
            string firstName,
            string lastName,
            string birthDate,
            string email,
            string password,
            string city,
            string fbDigest,
            string suggestionTags,
            string preferredStations,
            bool personalData)
        {
            try
            {
                FormUrlEncodedContent content = null;

                if (string.IsNullOrEmpty(fbDigest))
                {
                    var parameters = new[] 
                    {
                        new KeyValuePair<string, string>("member_name", firstName),
                        new KeyValuePair<string, string>("member_lastname", lastName),
                        new KeyValuePair<string, string>("member_birth_date", birthDate),
                        new KeyValuePair<string, string>("email", email),
                        new KeyValuePair<string, string>("password", password),
                        new KeyValuePair<string, string>("member_codice_citta", city),
                        new KeyValuePair<string, string>("member_suggestion_tags", suggestionTags),
                        new KeyValuePair<string, string>("newsletter_subscriptions", preferredStations),
                        new KeyValuePair<string, string>("member_trattamento_dati", personalData? "SI" : "NO")
                    };

                    content = new FormUrlEncodedContent(parameters);
                }
                else
                {
                    var parameters = new[] 
                    {
                        new KeyValuePair<string, string>("fb_digest", fbDigest),
                        new KeyValuePair<string, string>("member_name", firstName),
                        new KeyValuePair<string, string>("member_lastname", lastName),
                        new KeyValuePair<string, string>("member_birth_date", birthDate),
                        new KeyValuePair<string, string>("email", email),
                        new KeyValuePair<string, string>("member_codice_citta", city),
                        new KeyValuePair<string, string>("member_suggestion_tags", suggestionTags),
                        new KeyValuePair<string, string>("newsletter_subscriptions", preferredStations),
                        new KeyValuePair<string, string>("member_trattamento_dati", personalData? "SI" : "NO")
                    };

                    content = new FormUrlEncodedContent(parameters);
                }

                var response = await this.Post<object>(applicationContext.CurrentUser == null ? "register" : "modProfile", content);
                
                if (!response.Result)
                {
                    return response.Message;
                }
                
                if (applicationContext.CurrentUser != null)
                {
                    // After a successful update, the stored User row with the current id is
                    // deleted. applicationContext.CurrentUser is left unchanged.
                    localData.Delete<User>(localData.GetById<User>(applicationContext.CurrentUser.Id));
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                return "Register Exception: " + ex.Message;
            }
        }

        /// <summary>
        /// Always posts to modProfile, sending the profile fields with oldPassword as password and
        /// newPassword as new_password. Unlike RegisterOrUpdateProfile, it does not touch the
        /// stored User.
        /// </summary>
        public async Task<string> UpdatePassword(
            string firstName,
            string lastName,
            string birthDate,
            string email,
            string oldPassword,
            string newPassword)
        {
            try
            {
                FormUrlEncodedContent content = null;
                var parameters = new[] 
                    {
                        new KeyValuePair<string, string>("member_name", firstName),
                        new KeyValuePair<string, string>("member_lastname", lastName),
                        new KeyValuePair<string, string>("member_birth_date", birthDate),
                        new KeyValuePair<string, string>("email", email),
                        new KeyValuePair<string, string>("password", oldPassword),
                        new KeyValuePair<string, string>("new_password", newPassword)
                    };

                content = new FormUrlEncodedContent(parameters);

                var response = await this.Post<object>("modProfile", content);

                if (!response.Result)
                {
                    return response.Message;
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                return "UpdatePassword Exception: " + ex.Message;
            }
        }

        /// <summary>
        /// The tap is only saved locally; the service is not notified. Save's own bool is returned,
        /// and any exception becomes false.
        /// </summary>
        public bool TapPromotion(TappedPromotion tappedPromotion)
        {
            try
            {
                return localData.Save<TappedPromotion>(tappedPromotion);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Always fetches the given station's notifications from the service and saves them, then
        /// drops those whose Id is already tapped. For example, fetched A, B and C with A tapped
        /// returns B and C. Any error, including a service failure or a null fetch result when taps
        /// exist, returns null instead of an empty list.
        /// </summary>
        public async Task<IEnumerable<Notification>> GetNewNotifications(string stationId)
        {
            try
            {
                var allNotifications = await this.GetFromServiceAndSaveLocal<Notification>(async () =>
                {
                    var notifications = await this.Get<List<NotificationDto>>("getPushesTemporizzate", stationId: stationId);
                    return NotificationDto.GetNotifications(notifications);
                });

                // Tapped ids are read across all stations and users, because localData.Get applies
                // no filter.
                var tappedNotification = localData.Get<TappedNotification>().Select(x => x.Id).ToList();

                if (tappedNotification != null && tappedNotification.Count > 0)
                {
                    return allNotifications.Where(x => !tappedNotification.Contains(x.Id)).ToList();
                }
                else
                {
                    return allNotifications;
                }
                
            }
            catch (Exception)
            {
                return null; 
            }
        }

        /// <summary>
        /// Records a tap only once. If a TappedNotification with this id already exists, it returns
        /// true without saving. The new record copies Id and TempStationId from the stored
        /// Notification, so that notification must already be saved, for example by
        /// GetNewNotifications. If it is missing, reading notification.Id throws and the method
        /// returns false. UserId stays null when no user is logged in.
        /// </summary>
        public bool TapNotification(string tappedNotificationId)
        {
            try
            {
                TappedNotification tappedNotification = null;

                // When the tapped table is empty, GetById is not called and the record is treated
                // as new.
                var tn = localData.Count<TappedNotification>();
                if (tn > 0) {
                    tappedNotification = localData.GetById<TappedNotification>(tappedNotificationId);
                }
                else
                {
                    tappedNotification = null; 
                }

                var notification = localData.GetById<Notification>(tappedNotificationId);

                if (tappedNotification == null)
                {
                    tappedNotification = new TappedNotification();
                    tappedNotification.Id = notification.Id;
                    tappedNotification.TempStationId = notification.TempStationId;
                    tappedNotification.UserId = applicationContext.CurrentUser?.Id;
                    
                    return localData.Save<TappedNotification>(tappedNotification);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A notification expires once the current time passes EndDate plus one day, so an EndDate
        /// at midnight expires 24 hours later. Its tapped record, if any, is deleted with it.
        /// Errors are swallowed, so a failure stops the loop and keeps the deletions already made.
        /// </summary>
        public void RemoveExpiredNotification()
        {
            try
            {
                var notifications = localData.Get<Notification>().Where(x => x.EndDate.AddDays(1) < DateTime.Now);


                foreach (var notification in notifications)
                {
                    localData.Delete<Notification>(notification);

                    // Each iteration reloads all tapped notifications to find the one with the
                    // matching id.
                    var expiredTappedNotification = localData.Get<TappedNotification>().FirstOrDefault(x => x.Id == notification.Id);

                    if (expiredTappedNotification != null)
                    {
                        localData.Delete<TappedNotification>(expiredTappedNotification);
                    }
                }
            }
            catch (Exception)
            {
            }
        }


    }
}
