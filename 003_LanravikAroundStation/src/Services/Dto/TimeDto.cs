/*
 * Carries a day and an hour, both kept as unparsed strings.
 */
namespace Lanravik.AroundStation.Services.Dto
{
    public class TimeDto
    {
        public string Day { get; set; }

        public string Hour { get; set; }
    }
}
