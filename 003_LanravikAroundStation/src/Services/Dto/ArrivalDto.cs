using Lanravik.AroundStation.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanravik.AroundStation.Services.Dto
{
	/// <summary>
	/// A train arrival as received from the server. GetArrivals turns a list of these into Arrival
	/// records that can be stored.
	/// </summary>
	public class ArrivalDto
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
		/// Convert dto to model object
		/// </summary>
		/// <param name="arrivals">List of elements dto</param>
		/// <returns>Return List of model object</returns>
		public static IEnumerable<Arrival> GetArrivals(
			List<ArrivalDto> arrivals)
		{
			// One timestamp is taken before the loop, so every record in the batch carries the
			// same value.
			var timestamp = DateTime.Now;
			// Fields are copied one to one and the result is materialised with ToList, so the
			// timestamp is not taken again on a later enumeration. A null list throws.
			return arrivals.Select(x => new Arrival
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
				Timestamp = timestamp
			}).ToList();
		}
	}
}
