/*
 * Backs a store list page. The constructor starts an asynchronous load of all stores into the
 * bound Store collection, and the commands navigate back or to the store detail page.
 */
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.ObjectModel;

namespace Lanravik.AroundStation.ViewModels
{
	public class StoreViewModel : ViewModelBase
	{
		#region Constructors
		readonly IMelvoVelServices melvoVelServices;
		readonly INavigationService navigationService;
		readonly IApplicationContext applicationContext;
		readonly IApplicationResourceManager resourceManager;
		public StoreViewModel(IMelvoVelServices melvoVelServices,
		                      INavigationService navigationService,
		                      IApplicationContext applicationContext,
		                      IApplicationResourceManager resourceManager)
		{
			this.melvoVelServices = melvoVelServices;
			this.navigationService = navigationService;
			this.applicationContext = applicationContext;
			this.resourceManager = resourceManager;

			this.store = new ObservableCollection<Store>();

			// Not awaited, so the constructor returns before Store is filled, and the view sees an
			// empty collection until the request completes.
			loadStores();
		}
		#endregion

		#region Labels

		public string PlaceLabel
		{
			get
			{
				return this.resourceManager.GetString("StorePlaceLabel");
			}
		}

		#endregion

		#region Properties

		ObservableCollection<Store> store;
		public ObservableCollection<Store> Store
		{
			get
			{
				return this.store;
			}
		}

		/// <summary>
		/// Neither read nor written by any member of this class.
		/// </summary>
		public Store CurrentStore
		{
			get;
			set;
		}
		#endregion

		
		#region Methods
		/// <summary>
		/// Adds to the collection without clearing it first. Any error only goes to debug output,
		/// and stores added before the failure stay in the collection.
		/// </summary>
		async void loadStores()
		{
			try
			{
				var store = await this.melvoVelServices.GetStores();
				foreach (var key in store)
				{
					this.store.Add(key);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex);
			}
		}
		#endregion

		#region Commands

		private RelayCommand goBackCommand;
		public RelayCommand GoBackCommand
		{
			get
			{
				return this.goBackCommand ??
					(this.goBackCommand = new RelayCommand(
							() =>
							{
								this.navigationService.GoBack();
							},
							() =>
								true));

			}
		}

		RelayCommand gotoStoreDetailCommand;
		public RelayCommand GotoStoreDetailCommand
		{
			get
			{
				return this.gotoStoreDetailCommand ??
					   (this.gotoStoreDetailCommand = new RelayCommand(
						 () =>
						 {
							 // Navigates without a parameter, so the detail page gets no store id
							 // from this command, unlike PromotionViewModel's
							 // GotoStoreDetailCommand.
							 this.navigationService.NavigateTo("StoreDetail");
						 },
						 () => true));
			}
		}
		#endregion

	}
}
