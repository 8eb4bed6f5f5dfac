/*
 * Element placed on a station map by name, floor number and id, string X and Y coordinates and a
 * position label.
 */
namespace Lanravik.AroundStation.Model
{
	public class StationElement
    {
        public StationElement()
        {
        }
        public string Name { get; set; }
        public string FloorNumber { get; set; }
        public string FloorId { get; set; }
        public string CoordinateX { get; set; }
        public string CoordinateY { get; set; }
        public string Position { get; set; }
    }
}
