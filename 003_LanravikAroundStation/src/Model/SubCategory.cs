using Newtonsoft.Json;

namespace Lanravik.AroundStation.Model
{
	/// <summary>
	/// A subcategory as read from JSON.
	/// </summary>
	public class SubCategory
	{
		/// <summary>
		/// Id maps to the JSON key "cat_id", Name to "cat_name".
		/// </summary>
		[JsonProperty("cat_id")]
		public string Id { get; set; }

		[JsonProperty("cat_name")]
		public string Name { get; set; }
	}
}
