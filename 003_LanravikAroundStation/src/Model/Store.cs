using GalaSoft.MvvmLight;
using SQLite;
using System;
using System.Collections.Generic;

namespace Lanravik.AroundStation.Model
{
	/// <summary>
	/// A locally stored store record. Its packed list columns use the same "||" and "|" format as
	/// Service, and the [Ignore] properties unpack them on each read.
	/// </summary>
	public class Store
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
		/// sub_categories varchar(1024) NOT NULL,
		/// </summary>
		[MaxLength(1000)]
		public string SubCategories { get; set; }

		/// <summary>
		/// store_position_label text NOT NULL,
		/// </summary>
		[MaxLength(500)]
		public string StorePositionLabel { get; set; }

		/// <summary>
		/// gps_lat decimal(10,3) NOT NULL,
		/// </summary>
		public string GpsLatitude { get; set; }

		/// <summary>
		/// gps_lng decimal(10,3) NOT NULL,
		/// </summary>
		public string GpsLongitude { get; set; }

		/// <summary>
		/// coord_x text NOT NULL,
		/// </summary>
		public string CoordinateX { get; set; }

		/// <summary>
		/// coord_y text NOT NULL,
		/// </summary>
		public string CoordinateY { get; set; }

		/// <summary>
		/// cat_id varchar(15) NOT NULL,
		/// </summary>
		public string CategoryId { get; set; }

		/// <summary>
		/// cat_img varchar(512) NOT NULL,
		/// </summary>
		public string CategoryImageUrl { get; set; }

		/// <summary>
		/// cat_nome varchar(512) NOT NULL,
		/// </summary>
		public string CategoryName { get; set; }

		/// <summary>
		/// timestamp timestamp NOT NULL 
		/// </summary>
		public DateTime Timestamp { get; set; }

		/// <summary>
		/// gallery text NOT NULL, 
		/// </summary>
		public string Gallery { get; set; }

		/// <summary>
		/// description text NOT NULL, 
		/// </summary>
		public string Description { get; set; }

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
		/// Splits SubCategories on "||" and drops empty pieces. Returns null for a null column or
		/// when nothing remains.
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
		/// Gallery pieces are separated by "||". Null is returned when the column is null or holds
		/// only separators.
		/// </summary>
		[Ignore]
		public IEnumerable<string> GalleryList
		{
			get
			{
				if (this.Gallery == null)
					return null;
				var gallery = this.Gallery.Split(
					new string[1] { "||" },
					StringSplitOptions.RemoveEmptyEntries);
				return (gallery == null || gallery.Length == 0) ? null : gallery;
			}
		}

		/// <summary>
		/// Times entries are "day|hour" joined by "||". For example, "Mon|9-18||Sun" gives two Time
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
					// Fields within an entry are split on a single "|", and empty fields are
					// dropped, so blank fields shift later ones left.
					var fields = time.Split(
						new string[1] { "|" },
						StringSplitOptions.RemoveEmptyEntries);
					// An entry with no fields is skipped. The returned list can therefore be empty
					// but not null.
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
		/// Social entries are "id|name|link|checkin" joined by "||". Absent trailing fields are
		/// empty strings.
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

		/// <summary>
		/// Not persisted, because of [Ignore]. It is set at runtime.
		/// </summary>
		[Ignore]
		public string CoverImage { get; set; }
	}
}
