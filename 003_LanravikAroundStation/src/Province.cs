/*
 * Province mapped from JSON and SQLite, indexed by abbreviation; ToString returns its name.
 */
using Newtonsoft.Json;
using SQLite;

namespace Lanravik.AroundStation
{
	public class Province
	{
		[JsonProperty("provincia")]
		public string Name { get; set; }

		[JsonProperty("codice"), Indexed]
		public string Abbreviation { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
