/*
 * Latitude/Longitude pair; with no attributes, JSON binds them by property name.
 */
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
	public class GeoCoordinatesDto
	{
		public string Latitude { get; set; }

		public string Longitude { get; set; }
	}
}
