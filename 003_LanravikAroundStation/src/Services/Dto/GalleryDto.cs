/*
 * Gallery item; JSON keys bind to Url and Md5 by name.
 */
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
	public class GalleryDto
	{
		public string Url { get; set; }

		public string Md5 { get; set; }
	}
}
