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
		/// Id is the favorite's own id; ElementId is the id of the element it points to.
		/// </summary>
		[JsonProperty("id_favorite")]
		public string Id { get; set; }
		[JsonProperty("element_id")]
		public string ElementId { get; set; }
		[JsonProperty("element_type")]
		public string ElementType { get; set; }

    }
}
