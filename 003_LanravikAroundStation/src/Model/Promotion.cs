/*
 * Station promotion record with optional entry and expiration dates; its linked stores are kept as
 * one delimited string that StoreList parses on each read.
 */
using System.Collections.Generic;
using System;

namespace Lanravik.AroundStation.Model
{
	public class Promotion
    {
        public Promotion()
        {
        }

        public string Title { get; set; }
        public DateTime? EntryDate { get; set; }
        /// <summary>
        /// Null when absent; the LocalData search copies it into SearchElement.ExpiryDate.
        /// </summary>
        public DateTime? ExpirationDate { get; set; }
        public string Id { get; set; }
		public string StationId { get; set; }
        public string Description { get; set; }
        public string SubTitle { get; set; }
        public string ImageUrl { get; set; }
        public string Video { get; set; }
        public string Link { get; set; }
        public bool ShoppingStation { get; set; }
        public string SubCat { get; set; }
        public string Stores { get; set; }
        public string PreviewUrl { get; set; }
        public bool IsNew { get; set; }

		public IEnumerable<PromotionStore> StoreList { 
			get
			{
				if (Stores == null)
					return null;
				
				// Stores split on "||", then each into id and name on "|"; e.g. "12|Bar||15" gives
				// (12, Bar) and (15, empty name). Null or no entries yield null.
				string[] stores = this.Stores.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
				if (stores.Length == 0)
					return null;

				List<PromotionStore> list = new List<PromotionStore>();
				foreach (string store in stores)
				{
					string[] keys = store.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
					if (keys != null && keys.Length > 0)
					{
                        list.Add(new PromotionStore { Id = keys[0], Name = keys.Length > 1 ? keys[1] : String.Empty });
					}
				}
				return list;
			}
		}

        public DateTime Timestamp { get; set; }
    }
}
