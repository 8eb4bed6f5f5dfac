/*
 * Plain data holder for a promotion row: its id, text and image value.
 */
namespace Lanravik.AroundStation.Droid.TableItems
{
	public class PromotionTableItem
	{

		public PromotionTableItem ()
		{

		}

		public string PromotionId { get; set; }

		public string PromotionText { get; set; }

		public string Image { get; set; }

	}
}
