/*
 * Suggestion tag row with an integer id, name, icon and Timestamp; its table is emptied whenever
 * LocalData is constructed.
 */
using System;

namespace Lanravik.AroundStation.Model
{
	public class SuggestionTag
    {
        public SuggestionTag()
        {
        }
        public int Id { get; set; }
        public string Name { get; set; }
		public string Icon { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
