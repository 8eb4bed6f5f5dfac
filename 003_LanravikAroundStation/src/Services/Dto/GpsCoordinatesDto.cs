/*
 * Reads a coordinate pair from the JSON keys lat and long, kept as strings.
 */
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
	public class GpsCoordinatesDto
	{
		/// <summary>
		/// Latitude
		/// </summary>
		[JsonProperty("lat")]
		public string Latitude { get; set; }

		/// <summary>
		/// Longitude
		/// </summary>
		[JsonProperty("long")]
		public string Longitude { get; set; }
	}
}
