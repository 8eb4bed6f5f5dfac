using Lanravik.AroundStation.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Lanravik.AroundStation.Services.Dto
{
	/// <summary>
	/// A train departure as received from the server. Unlike an arrival, it carries a list of
	/// stops, which GetDepartures parses into TrainStop items.
	/// </summary>
	public class DepartureDto
	{
		/// <summary>
		/// numero
		/// </summary>
		[JsonProperty("numero")]
		public string TrainNumber { get; set; }

		/// <summary>
		/// categoria
		/// </summary>
		[JsonProperty("categoria")]
		public string TrainCategory { get; set; }

		/// <summary>
		/// vettore
		/// </summary>
		[JsonProperty("vettore")]
		public string Carrier { get; set; }

		/// <summary>
		/// ora
		/// </summary>
		[JsonProperty("ora")]
		public string Time { get; set; }

		/// <summary>
		/// giorno
		/// </summary>
		[JsonProperty("giorno")]
		public string Date { get; set; }

		/// <summary>
		/// loc
		/// </summary>
		[JsonProperty("loc")]
		public string Locality { get; set; }

		/// <summary>
		/// ritardo
		/// </summary>
		[JsonProperty("ritardo")]
		public string Delay { get; set; }

		/// <summary>
		/// binario
		/// </summary>
		[JsonProperty("binario")]
		public string Track { get; set; }

		/// <summary>
		/// binario_conf
		/// </summary>
		[JsonProperty("binario_conf")]
		public bool TrackConfirmed { get; set; }

		/// <summary>
		/// soppresso
		/// </summary>
		[JsonProperty("soppresso")]
		public bool Canceled { get; set; }

		/// <summary>
		/// info
		/// </summary>
		[JsonProperty("info")]
		public string Info { get; set; }

		/// <summary>
		/// fermate
		/// </summary>
		[JsonProperty("fermate")]
		public IEnumerable<string> TrainStops { get; set; }

		/// <summary>
		/// Convert dto to model object
		/// </summary>
		/// <param name="departures">List of elements dto</param>
		/// <returns>Return List of model object</returns>
		public static IEnumerable<Departure> GetDepartures(
			List<DepartureDto> departures)
		{
			// One timestamp is shared by every record in the batch.
			var timestamp = DateTime.Now;
			// Group 1 captures everything between the first "(" and the last ")". For "FERMA A:
			// ROMA (10:15)" the group is "10:15". With no parentheses the group is empty.
			Regex r = new Regex(@"\((.*)\)");
			// A stop's Name is the text before the "(", minus one more character and minus the
			// prefix "FERMA A:". For example, "FERMA A: ROMA (10:15)" gives "ROMA". A null or
			// empty stop list leaves TrainStops null.
			return departures.Select( x => new Departure
			{
				Canceled = x.Canceled,
				Carrier = x.Carrier,
				Delay = x.Delay,
				Info = x.Info,
				Locality = x.Locality,
				Time = x.Time,
				Date = x.Date,
				Track = x.Track,
				TrackConfirmed = x.TrackConfirmed,
				TrainCategory = x.TrainCategory,
				TrainNumber = x.TrainNumber,
				TrainStops = x.TrainStops != null && x.TrainStops.Count() > 0
					? x.TrainStops
						.Select(f => new TrainStop()
						{
							Name = f.Contains("(")
								? f.Substring(0, f.IndexOf('(') - 1)
									.Replace("FERMA A:", string.Empty).Trim()
								: f.Replace("FERMA A:", string.Empty).Trim(),
							Time = r.Match(f).Groups[1].ToString()
						})
					: null
			}).ToList();
		}
	}
}
