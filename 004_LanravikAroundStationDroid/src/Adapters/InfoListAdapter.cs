/*
 * Builds the rows of an information list, choosing a layout and an icon from each item's InfoType.
 * Clock, clock2, calendar and place items use the two-line suggestion row. Phone, fax, email and
 * web items use a one-line row, and payment items use a row of payment-method icons. Each call
 * inflates a new view and ignores convertView. A type that matches no case leaves the view null,
 * and that null is returned.
 */
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Lanravik.AroundStation.Droid.TableItems;

namespace Lanravik.AroundStation.Droid.Adapters
{
	public class InfoListAdapter : BaseAdapter<InfoTableItem> {
		private Activity context;
		private List<InfoTableItem> list;
		
		public InfoListAdapter (Activity context, List<InfoTableItem> list) {
			this.context = context;
			this.list = list;
		}
		
		public override long GetItemId (int position) {
			return position;
		}

		public override int Count {
			// A null list gives a count of 0.
			get { return list != null ? list.Count() : 0; }
		}
		
		public override InfoTableItem this [int position] {
			get { return list [position]; }
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent) {
			var item = this [position];
			// Rows are never recycled, so the icon or bold style from a row of another InfoType
			// cannot carry into this one.
			View view = null;
		
			// CLOCK and CALENDAR bold the subtitle, while CLOCK2 and PLACE bold the title. Apart
			// from that and the icon, the four two-line cases are the same.
			switch (item.Type) {
				case InfoType.CLOCK:
					view = context.LayoutInflater.Inflate (Resource.Layout.SuggestionRowLayout, null);
					view.FindViewById<ImageView> (Resource.Id.IconImage).SetImageResource (Resource.Drawable.clock);
					var text5 = view.FindViewById<TextView>(Resource.Id.TitleText);
					text5.Text = item.Title;
					var text6 = view.FindViewById<TextView> (Resource.Id.Subtitle);
					text6.Text = item.Subtitle;
					text6.SetTypeface (Typeface.Default, TypefaceStyle.Bold);
					break;
				case InfoType.CLOCK2:
					view = context.LayoutInflater.Inflate (Resource.Layout.SuggestionRowLayout, null);
					view.FindViewById<ImageView> (Resource.Id.IconImage).SetImageResource (Resource.Drawable.clock);
					var text2 = view.FindViewById<TextView>(Resource.Id.TitleText);
					text2.Text = item.Title;
					var text3 = view.FindViewById<TextView> (Resource.Id.Subtitle);
					text3.Text = item.Subtitle;
					text2.SetTypeface (Typeface.Default, TypefaceStyle.Bold);
					break;
				case InfoType.CALENDAR:
					view = context.LayoutInflater.Inflate (Resource.Layout.SuggestionRowLayout, null);
					view.FindViewById<ImageView> (Resource.Id.IconImage).SetImageResource (Resource.Drawable.calendar);
					var text19 = view.FindViewById<TextView>(Resource.Id.TitleText);
					text19.Text = item.Title;
					var text29 = view.FindViewById<TextView> (Resource.Id.Subtitle);
					text29.Text = item.Subtitle;
					text29.SetTypeface (Typeface.Default, TypefaceStyle.Bold);
					break;
				case InfoType.PLACE:
					view = context.LayoutInflater.Inflate (Resource.Layout.SuggestionRowLayout, null);
					view.FindViewById<ImageView> (Resource.Id.IconImage).SetImageResource (Resource.Drawable.place);
					var text12 = view.FindViewById<TextView>(Resource.Id.TitleText);
					text12.Text = item.Title;
					var text23 = view.FindViewById<TextView> (Resource.Id.Subtitle);
					text23.Text = item.Subtitle;
					text12.SetTypeface (Typeface.Default, TypefaceStyle.Bold);
					break;
				// These four cases differ only in their icon, and each shows just the title.
				case InfoType.TEL:
					view = context.LayoutInflater.Inflate (Resource.Layout.InfoRowLayout, null);
					view.FindViewById<ImageView> (Resource.Id.IconImage).SetImageResource (Resource.Drawable.phone);
					view.FindViewById<TextView>(Resource.Id.TitleText).Text = item.Title;
					break;
				case InfoType.FAX:
					view = context.LayoutInflater.Inflate (Resource.Layout.InfoRowLayout, null);
					view.FindViewById<ImageView> (Resource.Id.IconImage).SetImageResource (Resource.Drawable.fax);
					view.FindViewById<TextView>(Resource.Id.TitleText).Text = item.Title;
					break;
				case InfoType.EMAIL:
					view = context.LayoutInflater.Inflate (Resource.Layout.InfoRowLayout, null);
					view.FindViewById<ImageView> (Resource.Id.IconImage).SetImageResource (Resource.Drawable.email);
					view.FindViewById<TextView>(Resource.Id.TitleText).Text = item.Title;
					break;
				case InfoType.WEB:
					view = context.LayoutInflater.Inflate (Resource.Layout.InfoRowLayout, null);
					view.FindViewById<ImageView> (Resource.Id.IconImage).SetImageResource (Resource.Drawable.site);
					view.FindViewById<TextView>(Resource.Id.TitleText).Text = item.Title;
					break;
				case InfoType.PAY:
					// The payment row has its own layout, holding the info_pay icon and the slot
					// images filled below.
					view = context.LayoutInflater.Inflate (Resource.Layout.InfoPaymentRowLayout, null);
					view.FindViewById<ImageView> (Resource.Id.IconImage).SetImageResource (Resource.Drawable.info_pay);
					// The payment layout has five slots; payment types past the fifth are not
					// shown.
					var images = new ImageView[5];
                    images[0] = view.FindViewById<ImageView>(Resource.Id.PaymentImage1);
					images[1] = view.FindViewById<ImageView>(Resource.Id.PaymentImage2);
					images[2] = view.FindViewById<ImageView>(Resource.Id.PaymentImage3);
					images[3] = view.FindViewById<ImageView>(Resource.Id.PaymentImage4);
					images[4] = view.FindViewById<ImageView>(Resource.Id.PaymentImage5);
					
					int index = 0;
					// Each payment string takes the next slot whether or not it is recognised. For
					// visa, cash, diners, slot 0 gets the verified icon, slot 1 is left as the
					// layout draws it, and slot 2 gets paydiners.
					foreach (var pay in item.PaymentTypes) {
						if (index >= images.Length)
							break;
						// String matching is exact and case-sensitive, so "Visa" matches no case.
						switch (pay){
						case "mastercard":
								images [index].SetImageResource (Resource.Drawable.masterpass);
								break;
						case "visa":
								images [index].SetImageResource (Resource.Drawable.verified);
								break;
						case "bancomat":
								images [index].SetImageResource (Resource.Drawable.paybank);
								break;
						case "assegni":
								images [index].SetImageResource (Resource.Drawable.paycheques);
								break;
						case "diners":
								images [index].SetImageResource (Resource.Drawable.paydiners);
								break;
					}
						index++;
					}
					break;
			}
			return view;
		}
					
	}
}
