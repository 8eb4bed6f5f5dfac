using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
	/// <summary>
	/// A point on another floor that a pass point leads to.
	/// </summary>
	public class DestinationDto
	{
		/// <summary>
		/// targetFloor
		/// </summary>
		[JsonProperty("targetFloor")]
		public string TargetFloor { get; set; }

		/// <summary>
		/// x
		/// </summary>
		[JsonProperty("x")]
		public string X { get; set; }

		/// <summary>
		/// y
		/// </summary>
		[JsonProperty("y")]
		public string Y { get; set; }
	}
}
