using GalaSoft.MvvmLight;
using SQLite;
using System;
using System.Collections.Generic;

namespace Lanravik.AroundStation.Model
{
	/// <summary>
	/// A locally stored news or event record. Unlike Store and Service, CoverImage is a stored
	/// column here, and there is no GalleryList property.
	/// </summary>
	public class News
	{
		/// <summary>
		/// id varchar(15) NOT NULL,
		/// </summary>
		[PrimaryKey]
		public string Id { get; set; }

		/// <summary>
		/// id_orario varchar(15) NOT NULL,
		/// </summary>
		[Indexed]
		public string StationId { get; set; }

		/// <summary>
		/// titolo text NOT NULL,
		/// </summary>
		[MaxLength(500)]
		public string Title { get; set; }

		/// <summary>
		/// sottotitolo text NOT NULL,
		/// </summary>
		[MaxLength(500)]
		public string SubTitle { get; set; }

		/// <summary>
		/// data varchar(20) NOT NULL,
		/// </summary>
		public DateTime Date { get; set; }

		/// <summary>
		/// immagine varchar(512) NOT NULL,
		/// </summary>
		public string ImageUrl { get; set; }

		/// <summary>
		/// piano_num varchar(128) NOT NULL,
		/// </summary>
		public string FloorNumber { get; set; }

		/// <summary>
		/// piano_id varchar(15) NOT NULL,
		/// </summary>
		public string FloorId { get; set; }

		/// <summary>
		/// int_stazione smallint(6) NOT NULL,
		/// </summary>
		[Indexed]
		public int InsideStation { get; set; }

		/// <summary>
		/// coord_x text NOT NULL,
		/// </summary>
		public string CoordinateX { get; set; }

		/// <summary>
		/// coord_y text NOT NULL,
		/// </summary>
		public string CoordinateY { get; set; }

		/// <summary>
		/// gps_lat decimal(10,3) NOT NULL,
		/// </summary>
		public string GpsLatitude { get; set; }

		/// <summary>
		/// gps_lng decimal(10,3) NOT NULL,
		/// </summary>
		public string GpsLongitude { get; set; }

		/// <summary>
		/// sub_categories varchar(1024) NOT NULL,
		/// </summary>
		[MaxLength(1000)]
		public string SubCategories { get; set; }

		/// <summary>
		/// store_position_label text NOT NULL,
		/// </summary>
		public string StorePositionLabel { get; set; }

		/// <summary>
		/// cat_id varchar(15) NOT NULL,
		/// </summary>
		public string CategoryId { get; set; }

		/// <summary>
		/// cat_nome varchar(512) NOT NULL,
		/// </summary>
		public string CategoryName { get; set; }

		/// <summary>
		/// cat_img varchar(512) NOT NULL
		/// </summary>
		public string CategoryImageUrl { get; set; }

		/// <summary>
		/// description text NOT NULL, 
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// timestamp timestamp NOT NULL 
		/// </summary>
		public DateTime Timestamp { get; set; }

		/// <summary>
		/// immagine_cover_detail varchar(512) NOT NULL,
		/// </summary>
		public string CoverImage { get; set; }

		/// <summary>
		/// video varchar(512) NOT NULL,
		/// </summary>
		public string Video { get; set; }

		/// <summary>
		/// orari text NOT NULL, 
		/// </summary>
		public string Times { get; set; }  

		/// <summary>
		/// pagamenti text NOT NULL,
		/// </summary>
		public string Payments { get; set; }

		/// <summary>
		/// contatti text NOT NULL,
		/// </summary>
		public string Contacts { get; set; }

		/// <summary>
		/// social text NOT NULL,
		/// </summary>
		public string Socials { get; set; }

		/// <summary>
		/// web varchar(500) NOT NULL,
		/// </summary>
		public string Web { get; set; }

		/// <summary>
		/// permalink varchar(512) NOT NULL,
		/// </summary>
		public string Permalink { get; set; }

		/// <summary>
		/// ev_type char(4) NOT NULL,
		/// </summary>
		public string Type { get; set; }

		/// <summary>
		/// event_day_str varchar(20) NOT NULL,
		/// </summary>
		public string EventDay { get; set; }

		/// <summary>
		/// event_nome_location text NOT NULL,
		/// </summary>
		public string EventLocation { get; set; }

		/// <summary>
		/// immagine_detail varchar(512) NOT NULL,
		/// </summary>
		public string ImageDetailUrl { get; set; }

		/// <summary>
		/// Splits SubCategories on "||" and drops empty pieces. Returns null when the column is
		/// null or nothing remains.
		/// </summary>
		[Ignore]
		public IEnumerable<string> SubCategoryList
		{
			get
			{
				if (this.SubCategories == null)
					return null;
				var subCategories = this.SubCategories.Split(
					new string[1] { "||" },
					StringSplitOptions.RemoveEmptyEntries);
				return (subCategories == null || subCategories.Length == 0) ? null : subCategories;
			}
		}

		/// <summary>
		/// Times entries are "day|hour" joined by "||". For example, "Mon|9-18||Sun" gives two
		/// items, the second with an empty Hour.
		/// </summary>
		[Ignore]
		public IEnumerable<Time> TimeList
		{
			get
			{
				if (this.Times == null)
					return null;
				var times = this.Times.Split(
					new string[1] { "||" },
					StringSplitOptions.RemoveEmptyEntries);
				if (times == null || times.Length == 0)
					return null;
				var timesList = new List<Time>();
				foreach (var time in times)
				{
					// A single "|" separates fields. Empty fields are removed, so a blank day
					// makes the hour move into Day.
					var fields = time.Split(
						new string[1] { "|" },
						StringSplitOptions.RemoveEmptyEntries);
					// Entries without fields are skipped. The result can be an empty list, which
					// differs from the null returned for an empty column.
					if (fields != null && fields.Length > 0)
						timesList.Add(new Time()
						{
							Day = fields[0],
							Hour = ((fields.Length > 1) ? fields[1] : string.Empty)
						});
				}
				return timesList;
			}
		}

		/// <summary>
		/// Payment entries are "type|image" joined by "||". A missing image becomes an empty
		/// string.
		/// </summary>
		[Ignore]
		public IEnumerable<Payment> PaymentList
		{
			get
			{
				if (this.Payments == null)
					return null;
				var payments = this.Payments.Split(
					new string[1] { "||" },
					StringSplitOptions.RemoveEmptyEntries);
				if (payments == null || payments.Length == 0)
					return null;
				var paymentsList = new List<Payment>();
				foreach (var payment in payments)
				{
					var fields = payment.Split(
						new string[1] { "|" },
						StringSplitOptions.RemoveEmptyEntries);
					if (fields != null && fields.Length > 0)
						paymentsList.Add(new Payment()
						{
							Type = fields[0],
							Image = ((fields.Length > 1) ? fields[1] : string.Empty)
						});
				}
				return paymentsList;
			}
		}

		/// <summary>
		/// Contact entries are "type|value" joined by "||".
		/// </summary>
		[Ignore]
		public IEnumerable<Contact> ContactList
		{
			get
			{
				if (this.Contacts == null)
					return null;
				var contacts = this.Contacts.Split(
					new string[1] { "||" },
					StringSplitOptions.RemoveEmptyEntries);
				if (contacts == null || contacts.Length == 0)
					return null;
				var contactList = new List<Contact>();
				foreach (var contact in contacts)
				{
					var fields = contact.Split(
						new string[1] { "|" },
						StringSplitOptions.RemoveEmptyEntries);
					if (fields != null && fields.Length > 0)
						contactList.Add(new Contact()
						{
							Type = fields[0],
							Value = ((fields.Length > 1) ? fields[1] : string.Empty)
						});
				}
				return contactList;
			}
		}

		/// <summary>
		/// Social entries are "id|name|link|checkin" joined by "||". Missing trailing fields
		/// default to empty strings.
		/// </summary>
		[Ignore]
		public IEnumerable<Social> SocialList
		{
			get
			{
				if (this.Socials == null)
					return null;
				var socials = this.Socials.Split(
					new string[1] { "||" },
					StringSplitOptions.RemoveEmptyEntries);
				if (socials == null || socials.Length == 0)
					return null;
				var socialsList = new List<Social>();
				foreach (var social in socials)
				{
					var fields = social.Split(
						new string[1] { "|" },
						StringSplitOptions.RemoveEmptyEntries);
					if (fields != null && fields.Length > 0)
						socialsList.Add(new Social()
						{
							Id = fields[0],
							Name = ((fields.Length > 1) ? fields[1] : string.Empty),
							Link = ((fields.Length > 2) ? fields[2] : string.Empty),
							Checkin = ((fields.Length > 3) ? fields[3] : string.Empty)
						});
				}
				return socialsList;
			}
		}
	}
}
