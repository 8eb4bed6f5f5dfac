/*
 * Social network entry with id, name, link and a check-in value, all strings.
 */
namespace Lanravik.AroundStation.Model
{
	public class Social
    {
        public Social()
        {
        }
        public string Id { get; set; }
        public string Name { get; set; }
        public string Link { get; set; }
        public string Checkin { get; set; }
    }
}
