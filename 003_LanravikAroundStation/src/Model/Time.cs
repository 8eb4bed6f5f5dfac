/*
 * Holds one Day|Hour pair that TimeList splits from Times.
 */
using GalaSoft.MvvmLight;
using SQLite;

namespace Lanravik.AroundStation.Model
{
	public class Time
	{
		public string Day { get; set; }

		public string Hour { get; set; }
	}
}
