using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lanravik.AroundStation.Services.Dto
{
	/// <summary>
	/// Detail data for an element as sent in JSON. Gallery, Times, Payments, Contacts and Socials
	/// arrive as lists of objects, while the stored models keep them as "||"-joined strings.
	/// </summary>
	public class ElementDetailDto
	{
		/// <summary>
		/// title
		/// </summary>
		[JsonProperty("title")]
		public string Title { get; set; }

		/// <summary>
		/// description
		/// </summary>
		[JsonProperty("description")]
		public string Description { get; set; }

		/// <summary>
		/// image_cover
		/// </summary>
		[JsonProperty("image_cover")]
		public string CoverImage { get; set; }

		/// <summary>
		/// image_cover_md5
		/// </summary>
		[JsonProperty("image_cover_md5")]
		public string CoverImageMd5 { get; set; }

		/// <summary>
		/// sub_title
		/// </summary>
		[JsonProperty("sub_title")]
		public string SubTitle { get; set; }

		/// <summary>
		/// gallery
		/// </summary>
		[JsonProperty("gallery")]
		public List<GalleryDto> Gallery { get; set; }

		/// <summary>
		/// video
		/// </summary>
		[JsonProperty("video")]
		public string Video { get; set; }

		/// <summary>
		/// orari
		/// </summary>
		[JsonProperty("orari")]
		public List<TimeDto> Times { get; set; }

		/// <summary>
		/// pagamento
		/// </summary>
		[JsonProperty("pagamento")]
		public List<PaymentDto> Payments { get; set; }

		/// <summary>
		/// contatti
		/// </summary>
		[JsonProperty("contatti")]
		public List<ContactDto> Contacts { get; set; }

		/// <summary>
		/// social
		/// </summary>
		[JsonProperty("social")]
		public List<SocialDto> Socials { get; set; }

		/// <summary>
		/// web
		/// </summary>
		[JsonProperty("web")]
		public string Web { get; set; }

		/// <summary>
		/// event_nome_location
		/// </summary>
		[JsonProperty("event_nome_location")]
		public string EventLocationName { get; set; }

		/// <summary>
		/// permalink
		/// </summary>
		[JsonProperty("permalink")]
		public string Permalink { get; set; }
	}
}
