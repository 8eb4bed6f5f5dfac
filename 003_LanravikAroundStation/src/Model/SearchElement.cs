using System;

namespace Lanravik.AroundStation.Model
{
    /// <summary>
    /// One search hit from stores, services, promotions or news. LocalData fills only the fields
    /// that fit each source, so Date stays default for non-news hits and the train fields stay
    /// null.
    /// </summary>
    public class SearchElement
    {
        public SearchElement()
        {
        }
        public string Id { get; set; }
        public string Title { get; set; }
        public DateTime Date { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public string Floor { get; set; }
        public string TrainNumber { get; set; }
        public string TrackNumber { get; set; }
        public string Delay { get; set; }
		public ElementTypeSearch Type { get; set; }
    }
}
