/*
 * Holds a user profile read from JSON, with every field kept as a string, and builds a Model.User
 * from it together with credentials supplied by the caller. GetUser copies the fields across, adds
 * the password and Facebook digest passed in, adjusts the photo address and turns the
 * personal-data flag into a bool.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Lanravik.AroundStation.Services.Dto
{
    public class UserDto
    {
        [JsonProperty("username")]
        public string UserName { get; set; }

        /// <summary>
        /// The birthdate parts are kept apart from Birthdate, and GetUser copies both without
        /// checking that they agree.
        /// </summary>
        [JsonProperty("bday_d")]
        public string BirthdateDay { get; set; }

        [JsonProperty("bday_m")]
        public string BirthdateMonth { get; set; }

        [JsonProperty("bday_y")]
        public string BirthdateYear { get; set; }

        [JsonProperty("id_user")]
        public string UserId { get; set; }

        [JsonProperty("member_name")]
        public string FirstName { get; set; }

        [JsonProperty("member_lastname")]
        public string LastName { get; set; }

        [JsonProperty("member_address")]
        public string Address { get; set; }

        [JsonProperty("member_city")]
        public string City { get; set; }

        [JsonProperty("member_prov")]
        public string Province { get; set; }

        [JsonProperty("member_gender")]
        public string Gender { get; set; }

        [JsonProperty("member_site")]
        public string Site { get; set; }

        [JsonProperty("member_datanascita")]
        public string Birthdate { get; set; }

        [JsonProperty("member_email")]
        public string Email { get; set; }

        [JsonProperty("member_photo")]
        public string Photo { get; set; }

        [JsonProperty("newsletter_subscriptions")]
        public string NewsletterSubscriptions { get; set; }

        [JsonProperty("member_suggestion_tags")]
        public string SuggestionTags { get; set; }

        /// <summary>
        /// Arrives as text and becomes a bool in GetUser.
        /// </summary>
        [JsonProperty("member_trattamento_dati")]
        public string PersonalData { get; set; }

        /// <summary>
        /// Reads data without a null check, so a null argument throws NullReferenceException;
        /// password and facebookDigest are stored as given.
        /// </summary>
        public static Model.User GetUser(UserDto data, string password, string facebookDigest)
        {
            // A photo address containing graph.facebook.com gets ?type=large appended, so one
            // ending in /picture becomes /picture?type=large; other addresses pass through and
            // null stays null. PersonalData is true only for the exact, case-sensitive string SI,
            // so si, an empty string or null all give false.
            return new Model.User
            {
                Address = data.Address,
                Birthdate = data.Birthdate,
                BirthdateDay = data.BirthdateDay,
                BirthdateMonth = data.BirthdateMonth,
                BirthdateYear = data.BirthdateYear,
                City = data.City,
                Email = data.Email,
                FirstName = data.FirstName,
                Gender = data.Gender,
                LastName = data.LastName,
                NewsletterSubscriptions = data.NewsletterSubscriptions,
                Photo = data.Photo != null ?
                            (data.Photo.Contains("graph.facebook.com") ? data.Photo + "?type=large" : data.Photo)
                            : null,
                Province = data.Province,
                Site = data.Site,
                Id = data.UserId,
                UserName = data.UserName,
                Password = password,
                FacebookDigest = facebookDigest,
                SuggestionTags = data.SuggestionTags,
                PersonalData = data.PersonalData == "SI"
            };
        }

    }
}
