/*
 * Floor plan record whose impassable and pass points are stored as delimited strings and parsed
 * into object lists on every read of the list properties. Points are separated by "||" and the
 * values within a point by "|"; empty segments are dropped.
 */
using System;
using System.Collections.Generic;

namespace Lanravik.AroundStation.Model
{
	public class Floor
    {
        public Floor()
        {
        }
        public string Id { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
        public string ImagePdf { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
		public string GridRow { get; set; }
		public string GridHeight { get; set; }
		public string ImpassablePoints { get; set; }
		public string PassPoints { get; set; }
		public DateTime Timestamp { get; set; }
		public string StationId { get; set; }
		public List<ImpassablePoint> ImpassablePointList 
		{ 
			get
			{
				if (ImpassablePoints == null)
					return null;	   

				// Example: "3|4||5" yields (3,4) and (5,0), since a missing Y becomes 0; a
				// non-numeric coordinate makes int.Parse throw out of the getter.
				string[] points = this.ImpassablePoints.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
				// An empty or delimiter-only string gives null, not an empty list.
				if (points.Length == 0)
					return null;

				List<ImpassablePoint> list = new List<ImpassablePoint>();
				foreach (string point in points)
				{
					string[] coordinates = point.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
					if (coordinates != null && coordinates.Length > 0)
					{
						list.Add(new ImpassablePoint { X = int.Parse(coordinates[0]), Y = coordinates.Length > 1 ? int.Parse(coordinates[1]) : 0 });
					}
				}
				return list;
			}
		}
		public IEnumerable<PassPoint> PassPointList
		{
			get
			{
				if (PassPoints == null)
                    return null;

				// Same splitting as ImpassablePointList, but values stay strings and a third field
				// holds destinations for PassPoint to parse, e.g. "1|2|[7§8§0]" gives X 1, Y 2,
				// Destinations "[7§8§0]".
				string[] points = this.PassPoints.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries); 
				if (points.Length == 0)
					return null;

				List<PassPoint> list = new List<PassPoint>();
				foreach (string point in points)
				{
					string[] coordinates = point.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
					if (coordinates != null && coordinates.Length > 0)
					{
						list.Add(new PassPoint { X = coordinates[0], Y = coordinates.Length > 1 ? coordinates[1] : string.Empty, Destinations = coordinates.Length > 2 ? coordinates[2] : string.Empty });
					}
				}
				return list;
			}
		}
	}
}
