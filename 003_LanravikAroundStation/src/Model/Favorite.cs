using System.Runtime.Serialization;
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
		/// Id and ElementId share one JSON key; ElementId is filled from Id when read.
		/// </summary>
		[JsonProperty("id_favorite")]
		public string Id { get; set; }
		[JsonIgnore]
		public string ElementId { get; set; }
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			ElementId = Id;
		}
		[JsonProperty("element_type")]
		public string ElementType { get; set; }

    }
}
