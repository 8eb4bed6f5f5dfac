/*
 * Reads one contact from the JSON keys contactType and contactVal into Type and Value.
 */
using Newtonsoft.Json;
using System;

namespace Lanravik.AroundStation.Services.Dto
{
	public class ContactDto
	{
		/// <summary>
		/// contactType
		/// </summary>
		[JsonProperty("contactType")]
		public string Type { get; set; }

		/// <summary>
		/// contactVal
		/// </summary>
		[JsonProperty("contactVal")]
		public string Value { get; set; }
	}
}
