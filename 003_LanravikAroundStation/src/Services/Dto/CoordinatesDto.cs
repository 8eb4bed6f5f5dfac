/*
 * Carries an X/Y coordinate pair as strings, bound by property name.
 */
namespace Lanravik.AroundStation.Services.Dto
{
    public class CoordinatesDto
    {
        public string X { get; set; }

        public string Y { get; set; }
    }
}
