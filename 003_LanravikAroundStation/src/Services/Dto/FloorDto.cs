using Lanravik.AroundStation.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanravik.AroundStation.Services.Dto
{
	/// <summary>
	/// A floor map as received from the server. GetMaps converts it into a stored Floor, packing
	/// the point lists into strings.
	/// </summary>
	public class FloorDto
	{
		/// <summary>
		/// floorId
		/// </summary>
		[JsonProperty("floorId")]
		public string Id { get; set; }

		/// <summary>
		/// floorNumber
		/// </summary>
		[JsonProperty("floorNumber")]
		public string Number { get; set; }

		/// <summary>
		/// name
		/// </summary>
		[JsonProperty("name")]
		public string Name { get; set; }

		/// <summary>
		/// imageUrl
		/// </summary>
		[JsonProperty("imageUrl")]
		public string ImageUrl { get; set; }

		/// <summary>
		/// imageUrlMD5
		/// </summary>
		[JsonProperty("imageUrlMD5")]
		public string ImageUrlMD5 { get; set; }

		/// <summary>
		/// imagePdf
		/// </summary>
		[JsonProperty("imagePdf")]
		public string ImagePdf { get; set; }

		/// <summary>
		/// imagePdfMD5
		/// </summary>
		[JsonProperty("imagePdfMD5")]
		public string ImagePdfMD5 { get; set; }

		/// <summary>
		/// width
		/// </summary>
		[JsonProperty("width")]
		public string Width { get; set; }

		/// <summary>
		/// height
		/// </summary>
		[JsonProperty("height")]
		public string Height { get; set; }

		/// <summary>
		/// grid_row
		/// </summary>
		[JsonProperty("grid_row")]
		public string GridRow { get; set; }

		/// <summary>
		/// grid_height
		/// </summary>
		[JsonProperty("grid_height")]
		public string GridHeight { get; set; }

		/// <summary>
		/// impassablePoints
		/// </summary>
		[JsonProperty("impassablePoints")]
		public List<ImpassablePointDto> ImpassablePoints { get; set; }

		/// <summary>
		/// passPoints
		/// </summary>
		[JsonProperty("passPoints")]
		public List<PassPointDto> PassPoints { get; set; }

		/// <summary>
		/// Convert dto to model object
		/// </summary>
		/// <param name="elements">List of elements dto</param>
		/// <param name="stationId">Station id</param>
		/// <returns>Return List of model object</returns>
		public static IEnumerable<Floor> GetMaps(
			List<FloorDto> elements,
			string stationId)
		{
			// One timestamp is shared by all floors converted in this batch.
			var timestamp = DateTime.Now;
			// ImpassablePoints are packed as "x|y" items joined by "||". A null point adds an
			// empty item, which appears as an extra "||". An empty or null list stores null.
			return elements.Select(x => new Floor
			{
				GridHeight = x.GridHeight,
				GridRow = x.GridRow,
				Height = x.Height,
				Id = x.Id,
				ImagePdf = x.ImagePdf,
				ImageUrl = x.ImageUrl,
				ImpassablePoints = x.ImpassablePoints != null && x.ImpassablePoints.Count() > 0
					? string.Join("||", x.ImpassablePoints.Select(y => y != null
						? y.X + "|" + y.Y
						: string.Empty))
					: null,
				Name = x.Name,
				Number = x.Number,
				PassPoints = x.PassPoints != null && x.PassPoints.Count() > 0
					? string.Join("||", x.PassPoints.Select(y => y != null
						? y.X + "|" + y.Y + "|" +
							"[" + (y.Destinations != null && y.Destinations.Count() > 0
								? string.Join("§§", y.Destinations.Select(z => z != null
									? z.X + "§" + z.Y + "§" + z.TargetFloor
									: string.Empty))
								: string.Empty) + "]"
						: string.Empty))
					: null,
				StationId = stationId,
				Timestamp = timestamp,
				Width = x.Width
			}).ToList();
		}
	}
}
