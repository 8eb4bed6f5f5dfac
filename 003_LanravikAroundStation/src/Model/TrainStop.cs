/*
 * One stop on a train's route: a name and a time, both strings.
 */
namespace Lanravik.AroundStation.Model
{
    public class TrainStop
    {
        public TrainStop()
        {
        }
        public string Name { get; set; }
        public string Time { get; set; }
    }
}
