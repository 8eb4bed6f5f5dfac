/*
 * Supplies the two pages of the shopping pager: position 0 is the store list and position 1 the
 * service list, both given the same view model. Each GetItem call builds a new fragment and keeps
 * it in a field, replacing the one built before.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Lanravik.AroundStation.ViewModels;

namespace Lanravik.AroundStation.Droid.Activities.ShoppingPager
{
	public class ShoppingPagerAdapter : FragmentStatePagerAdapter
	{
		/// <summary>
		/// Count returns this value, so the pager asks GetItem only for positions 0 and 1.
		/// </summary>
		const int FragmentShoppingCount = 2;
		ShoppingViewModel viewModel;

        public ShoppingPagerAdapter(FragmentManager fm, ShoppingViewModel vm) : base (fm)
		{
			viewModel = vm;
		}


		ShoppingPagerFragment shoppingPagerFragment;
		ServicePagerFragment servicePagerFragment;
		public override Android.Support.V4.App.Fragment GetItem(int position)
		{
			switch (position)
			{
			case 0:
				shoppingPagerFragment = new ShoppingPagerFragment(viewModel);
				return shoppingPagerFragment;
			case 1:
				servicePagerFragment = new ServicePagerFragment(viewModel);
				return servicePagerFragment;
			default:
				return null;
			}
		}

		public override int Count
		{
			get
			{
				return FragmentShoppingCount;
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	}
}
