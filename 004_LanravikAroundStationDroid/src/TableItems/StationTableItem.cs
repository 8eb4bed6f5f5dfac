/*
 * Data holder for a station row: name, icon URL and selection flag, plus one fixed selected-state
 * drawable shared by every instance.
 */
namespace Lanravik.AroundStation.Droid.TableItems
{
	public class StationTableItem
	{
		private const int icnNameSelect = Resource.Drawable.icn_station_select;

		public StationTableItem ()
		{

		}

		public string Name { get; set; }

		public string IcnStationUrl { get; set; }

		public int IcnNameSelect {
			get {
				return icnNameSelect;
			}
		}

		public bool IsSelected { get; set; } 
	}
}
