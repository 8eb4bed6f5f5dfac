using Newtonsoft.Json;

namespace Lanravik.AroundStation.Model
{
	/// <summary>
	/// A user favorite element.
	/// </summary>
	public class Favorite
    {
        public Favorite()
        {
        }
		/// <summary>
		/// Id and ElementId share one JSON key, so both receive the same value.
		/// </summary>
		[JsonProperty("id_favorite")]
		public string Id { get; set; }
		[JsonProperty("id_favorite")]
		public string ElementId { get; set; }
		[JsonProperty("element_type")]
		public string ElementType { get; set; }

    }
}
