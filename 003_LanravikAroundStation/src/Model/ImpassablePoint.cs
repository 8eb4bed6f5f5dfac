/*
 * Integer grid coordinate parsed from a floor's impassable-point string.
 */
namespace Lanravik.AroundStation.Model
{
	public class ImpassablePoint
	{
        public ImpassablePoint()
        {
        }
		public int X { get; set; }
		public int Y { get; set; }
	}
}
