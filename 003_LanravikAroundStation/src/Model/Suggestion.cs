/*
 * Suggestion entry with id, type, description and time, all kept as plain strings.
 */
using System;

namespace Lanravik.AroundStation.Model
{
	public class Suggestion
    {
        public Suggestion()
        {
        }
        public string Id { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public string Time { get; set; }
    }
}
