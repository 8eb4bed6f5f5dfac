/*
 * User profile row stored by SQLite-net and keyed by Id, with personal fields, the birthdate both
 * split into parts and as one string, and subscriptions and suggestion tags kept as strings. Uid
 * is an alias of Id that is left out of the table.
 */
using SQLite;

namespace Lanravik.AroundStation.Model
{
	public class User
    {
        public User()
        {
        }
		/// <summary>
		/// Primary key, so Save overwrites an existing user with the same Id and
		/// GetById&lt;User&gt; finds it.
		/// </summary>
		[PrimaryKey]
		public string Id { get; set; }
		public string UserName { get; set; }
		public string BirthdateDay { get; set; }
		public string BirthdateMonth { get; set; }
		public string BirthdateYear { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Address { get; set; }
		public string City { get; set; }
		public string Province { get; set; }
		public string Gender { get; set; }
        public string Site { get; set; }
        public string Birthdate { get; set; }
        public string Email { get; set; }
		public string Photo { get; set; }
		public string NewsletterSubscriptions { get; set; }
		public string Password { get; set; }
		public string FacebookDigest { get; set; }
		public string SuggestionTags { get; set; }
		public bool PersonalData { get; set; }
		/// <summary>
		/// The user id under the name the train service sends it as (uid).
		/// </summary>
		[Ignore]
		public string Uid { get { return Id; } set { Id = value; } }
    }
}
