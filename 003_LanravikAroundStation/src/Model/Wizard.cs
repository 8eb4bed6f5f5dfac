using GalaSoft.MvvmLight;

namespace Lanravik.AroundStation.Model
{
	/// <summary>
	/// One step of an introductory wizard. Title, Description and the images can be set only inside
	/// this assembly.
	/// </summary>
	public class Wizard
	{
		/// <summary>
		/// Step
		/// </summary>
		public int Step { get; set; }

		/// <summary>
		/// Title
		/// </summary>
		public string Title { get; internal set; }

		/// <summary>
		/// Description
		/// </summary>
		public string Description { get; internal set; }

		/// <summary>
		/// Image
		/// </summary>
		public string Image { get; internal set; }

		/// <summary>
		/// StepImage
		/// </summary>
		public string StepImage { get; internal set; }
	}
}
