using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lanravik.AroundStation.Services.Dto
{
	/// <summary>
	/// An alert for a train as sent to or received from the server. Every value is kept as a
	/// string, including Delay, Suppressed, PlatformConfirmed and NotifiedMinutes, so callers must
	/// parse them. The alert is tied to a member and to that member's device token.
	/// </summary>
	public class AlertDto
	{
		/// <summary>
		/// id
		/// </summary>
		[JsonProperty("id")]
		public string Id { get; set; }

		/// <summary>
		/// site_id
		/// </summary>
		[JsonProperty("site_id")]
		public string StationId { get; set; }

		/// <summary>
		/// lang
		/// </summary>
		[JsonProperty("lang")]
		public string Language { get; set; }

		/// <summary>
		/// member_id
		/// </summary>
		[JsonProperty("member_id")]
		public string MemberId { get; set; }

		/// <summary>
		/// member_device_token
		/// </summary>
		[JsonProperty("member_device_token")]
		public string MemberDeviceToken { get; set; }

		/// <summary>
		/// numero_treno
		/// </summary>
		[JsonProperty("numero_treno")]
		public string TrainNumber { get; set; }

		/// <summary>
		/// orario
		/// </summary>
		[JsonProperty("orario")]
		public string Time { get; set; }

		/// <summary>
		/// giorno
		/// </summary>
		[JsonProperty("giorno")]
		public string Date { get; set; }

		/// <summary>
		/// orario_str
		/// </summary>
		[JsonProperty("orario_str")]
		public string TimeAsString { get; set; }

		/// <summary>
		/// ritardo
		/// </summary>
		[JsonProperty("ritardo")]
		public string Delay { get; set; }

		/// <summary>
		/// binario
		/// </summary>
		[JsonProperty("binario")]
		public string Platform { get; set; }

		/// <summary>
		/// binario_conf
		/// </summary>
		[JsonProperty("binario_conf")]
		public string PlatformConfirmed { get; set; }

		/// <summary>
		/// soppresso
		/// </summary>
		[JsonProperty("soppresso")]
		public string Suppressed { get; set; }

		/// <summary>
		/// info
		/// </summary>
		[JsonProperty("info")]
		public string Info { get; set; }

		/// <summary>
		/// arrivo
		/// </summary>
		[JsonProperty("arrivo")]
		public string Arrival { get; set; }

		/// <summary>
		/// notified_minutes
		/// </summary>
		[JsonProperty("notified_minutes")]
		public string NotifiedMinutes { get; set; }

		/// <summary>
		/// categoria
		/// </summary>
		[JsonProperty("categoria")]
		public string TrainCategory { get; set; }

		/// <summary>
		/// loc
		/// </summary>
		[JsonProperty("loc")]
		public string Locality { get; set; }

		/// <summary>
		/// fermate
		/// </summary>
		[JsonProperty("fermate")]
		public IEnumerable<string> TrainStops { get; set; }
	}
}
