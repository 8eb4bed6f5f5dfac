/*
 * Data holder for a settings row with colors kept as strings and a setting icon resource id. Every
 * instance returns the same selected-state drawable.
 */
using System;
using Android.Graphics;

namespace Lanravik.AroundStation.Droid.TableItems
{

	public class SettingTableItem
	{
		private const int icnNameSelect = Resource.Drawable.icn_setting_select;

		public SettingTableItem ()
		{

		}

		public string Name { get; set; }

		public string BackgroundColor { get; set; }

		public string TextColor { get; set; }

		public int IcnNameSetting { get; set; } 

		/// <summary>
		/// Virtual, so a subclass can return another selected-state drawable.
		/// </summary>
		public virtual Int32 IcnNameSelect {
			get {
				return icnNameSelect;
			}
		}
	}
}
