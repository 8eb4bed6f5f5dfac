/*
 * Row linking a promotion id to a station id and a user id; its columns fit
 * LocalData.GetByStationIdAndUserId.
 */
namespace Lanravik.AroundStation.Model
{
	public class TappedPromotion
    {
        public TappedPromotion()
        {
        }
        public string PromotionId { get; set; }
        public string StationId { get; set; }
		public string UserId { get; set; }
    }
}
