/*
 * Walk-through point of a floor map with string coordinates and an encoded destinations string
 * that DestinationList parses on each read.
 */
using System;
using System.Collections.Generic;

namespace Lanravik.AroundStation.Model
{
	public class PassPoint
	{
        public PassPoint()
        {
        }
		public string X { get; set; }
		public string Y { get; set; }
		public string Destinations { get; set; }
		public IEnumerable<Destination> DestinationList
		{
			get
			{
				if (Destinations == null)
					return null;

				// Entries split on "§§", brackets are removed, then fields split on "§"; e.g.
				// "[1§2§3]§§[4§5]" gives (X 1, Y 2, floor 3) and (X 4, Y 5, empty floor). Null or
				// empty input yields null.
				string[] destinations = this.Destinations.Split(new string[] { "§§" }, StringSplitOptions.RemoveEmptyEntries);
				if (destinations.Length == 0)
					return null;

				List<Destination> list = new List<Destination>();
				foreach (string destination in destinations)
				{
					string cleaned = destination.Replace("[", string.Empty).Replace("]", string.Empty);
					string[] values = cleaned.Split(new string[] { "§" }, StringSplitOptions.RemoveEmptyEntries);
					if (values != null && values.Length > 0)
					{
						list.Add(new Destination { X = values[0], Y = values.Length > 1 ? values[1] : string.Empty, TargetFloor = values.Length > 2 ? values[2] : string.Empty });
					}
				}
				return list;
			}
		}
	}
}
