/*
 * Declares the station content and account operations. Content reads return asynchronous
 * collections, except GetTappedPromotions, which returns synchronously. Login, profile
 * registration and password update yield a string, while Logout and SendMessage yield a bool.
 * Recording a tapped promotion or notification and removing expired notifications are synchronous.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

using Lanravik.AroundStation.Model;

namespace Lanravik.AroundStation.Services
{
    /// <summary>
    /// Station content and account API whose base address is NordeDorServicesBaseUrl.
    /// </summary>
    public interface IMelvoVelServices
    {
        Task<IEnumerable<Station>> GetStations();
		Task<IEnumerable<SuggestionTag>> GetSuggestionTags();
		Task<IEnumerable<Favorite>> GetFavorites();
        Task<IEnumerable<News>> GetNews();
		Task<IEnumerable<Promotion>> GetPromotions();
		IEnumerable<TappedPromotion> GetTappedPromotions();
        Task<IEnumerable<Service>> GetServices();
		Task<IEnumerable<Store>> GetStores();
        Task<IEnumerable<Highlight>> GetHighlights();
        Task<IEnumerable<Floor>> GetMaps();
        /// <summary>
        /// The only content read scoped to a station; the other reads take no arguments.
        /// </summary>
        Task<IEnumerable<Notification>> GetNewNotifications(string stationId);
        Task<bool> SendMessage (string name, string email, string message, string verificationCode);

		Task<string> Login(string email, string password, string fbDigest);
 		Task<bool> Logout();
		/// <summary>
		/// Tags and preferred stations travel as single strings and the birth date as text, not as
		/// typed values.
		/// </summary>
		Task<string> RegisterOrUpdateProfile(string firstName, string lastName, 
			string birthDate, string email, string password, string city, 
			string fbDigest, string suggestionTags, string preferredStations, bool personalData);
		Task<string> UpdatePassword(string firstName, string lastName, 
			string birthDate, string email, string oldPassword, string newPassword);
		bool TapPromotion(TappedPromotion tappedPromotion);
        bool TapNotification(string tappedNotificationId);

        void RemoveExpiredNotification();
    }
}
