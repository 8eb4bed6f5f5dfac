using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Model
{
	/// <summary>
	/// A subcategory as read from JSON.
	/// </summary>
	public class SubCategory
	{
		/// <summary>
		/// Id maps to the JSON key "cat_id"; Name is filled from the same key on reading.
		/// </summary>
		[JsonProperty("cat_id")]
		public string Id { get; set; }

		[JsonIgnore]
		public string Name { get; set; }

		[OnDeserialized]
		private void CopyIdToName(StreamingContext context)
		{
			Name = Id;
		}
	}
}
