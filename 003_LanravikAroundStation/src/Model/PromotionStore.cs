/*
 * Store reference parsed from a promotion: id and display name.
 */
namespace Lanravik.AroundStation.Model
{
	public class PromotionStore
	{
        public PromotionStore()
        {
        }
		public string Id { get; set; }
		public string Name { get; set; }
	}
}
