/*
 * Target point on a floor: floor identifier and X, Y kept as strings.
 */
namespace Lanravik.AroundStation.Model
{
	public class Destination
    {
        public Destination()
        {
        }
        public string TargetFloor { get; set; }
        public string X { get; set; }
        public string Y { get; set; }
    }
}
