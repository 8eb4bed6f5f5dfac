using Newtonsoft.Json;

namespace Lanravik.AroundStation.Model
{
	/// <summary>
	/// A subcategory as read from JSON.
	/// </summary>
	public class SubCategory
	{
		/// <summary>
		/// Id and Name both map to the JSON key "cat_id".
		/// </summary>
		[JsonProperty("cat_id")]
		public string Id { get; set; }

		[JsonProperty("cat_id")]
		public string Name { get; set; }
	}
}
