/*
 * Backs a promotions page. It loads promotions, stores and floor maps from the service into
 * observable collections the view binds to, marks each promotion as new or already tapped, and
 * routes navigation through commands. When both a current user and a current station are set in
 * the shared application context, promotions are checked against the service's tapped records on
 * load, and TapPromotion reports taps back to the service. Each Load method is async void, so a
 * caller starts it and the matching collection fills later. None of the Load methods depends on
 * another having run first.
 */
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Lanravik.AroundStation.ViewModels
{
	public class PromotionViewModel : ViewModelBase
	{
		#region Properties

		private readonly IMelvoVelServices melvoVelServices;
		private readonly INavigationService navigationService;
		private readonly IApplicationContext applicationContext;
		private readonly IApplicationResourceManager resourceManager;

		/// <summary>
		/// Created once in the constructor and never replaced, so the bound view keeps the same
		/// instance; loads clear and refill it.
		/// </summary>
		private ObservableCollection<Promotion> promotions;

		private IList<TappedPromotion> tappedPromotions;

		private ObservableCollection<Floor> maps;

		private ObservableCollection<Store> stores;

		private RelayCommand<string> gotoStoreDetailCommand;

		private RelayCommand<string> gotoPromotionDetailCommand;

		private RelayCommand gotoHomePageCommand;

		private RelayCommand goBackCommand;
		#endregion

		#region Constructor


		public PromotionViewModel(IMelvoVelServices melvoVelServices,
			INavigationService navigationService,
			IApplicationContext applicationContext,
			IApplicationResourceManager resourceManager)
		{
			this.melvoVelServices = melvoVelServices;
			this.navigationService = navigationService;
			this.applicationContext = applicationContext;
			this.resourceManager = resourceManager;

			this.promotions = new ObservableCollection<Promotion>();
			this.stores = new ObservableCollection<Store>();
			this.maps = new ObservableCollection<Floor>();
			this.tappedPromotions = new List<TappedPromotion>();

		}
		#endregion

		#region Labels

		/// <summary>
		/// Each label property asks the resource manager on every get, with no caching, so it
		/// returns whatever string is current for the key.
		/// </summary>
		public string PromotionsLabel
		{
			get
			{
				return this.resourceManager.GetString("PromotionPromotionsLabel");
			}
		}

		public string PromotionStartDateLabel
		{
			get
			{
				return this.resourceManager.GetString("PromotionStartDateLabel");
			}
		}

		public string PromotionEndDateLabel
		{
			get
			{
				return this.resourceManager.GetString("PromotionEndLabel");
			}
		}

		public string ExpiryLabel
		{
			get
			{
				return this.resourceManager.GetString("PromotionExpiryLabel");
			}
		}

		public string FloorSelectionLabel
		{
			get
			{
				return this.resourceManager.GetString("FloorSelectionLabel");
			}
		}
		#endregion

		#region Properties

		public ObservableCollection<Promotion> Promotions
		{
			get
			{
				return this.promotions;
			}
		}

		public Promotion CurrentPromotion
		{
			get;
			set;
		}

		public Station CurrentStation
		{
			get
			{
				return this.applicationContext.CurrentStation;
			}
		}

		public ObservableCollection<Floor> Maps
		{
			get
			{
				return this.maps;
			}
		}

		public ObservableCollection<Store> Stores
		{
			get
			{
				return this.stores;
			}
		}
		#endregion

		#region Commands

		public RelayCommand<string> GotoStoreDetailCommand
		{
			get
			{
				// Built on first read and cached in the field, so every binding gets the same
				// command instance. Its can-execute is always true, and the bound string is passed
				// unchanged as the navigation parameter.
				return this.gotoStoreDetailCommand ??
					   (this.gotoStoreDetailCommand = new RelayCommand<string>(
						 (storeId) =>
						 {
							 this.navigationService.NavigateTo("StoreDetail", storeId);
						 },
						 (storeId) => true));
			}
		}

		public RelayCommand<string> GotoPromotionDetailCommand
		{
			get
			{
				return this.gotoPromotionDetailCommand ??
					   (this.gotoPromotionDetailCommand = new RelayCommand<string>(
						 (promotionId) =>
						 {
							 this.navigationService.NavigateTo("PromotionDetail", promotionId);
						 },
						 (promotionId) => true));
			}
		}

		public RelayCommand GotoHomePageCommand
		{
			get
			{
				return this.gotoHomePageCommand ?? 
					(this.gotoHomePageCommand = new RelayCommand(
				            () => 				            
				            	{
				            		this.navigationService.NavigateTo("HomePage");
				            	},
				            	() => true));
			}
		}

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
		#endregion

		#region Methods

		/// <summary>
		/// Loads the promotions.
		/// </summary>
		public async void LoadPromotions()
		{
			try
			{
				// Every caller of this async void method returns before the list is filled. Exceptions
				// from the request are caught below and leave the list as it is.
				var promotionsResults = await melvoVelServices.GetPromotions();

				// Clearing only after the await keeps the previous promotions on screen while the
				// request is in flight.
				this.Promotions.Clear();

				this.tappedPromotions.Clear();

				// Without both a user and a station, promotions are added with IsNew left as the
				// service returned it.
				if(this.applicationContext.CurrentUser != null && 
				   this.applicationContext.CurrentStation != null)
				{
					var tappedPromotions = this.melvoVelServices.GetTappedPromotions();
					foreach (var promotion in promotionsResults)
					{
						// A promotion counts as seen when any tapped record carries its Id, and a
						// null tapped list marks every promotion new. Example: tapped records for
						// A and C, with results A, B, C, give IsNew false, true, false.
						if(tappedPromotions != null && tappedPromotions.Count(c => c.PromotionId.Equals(promotion.Id)) > 0)
						{
							promotion.IsNew = false;
						}
						else
						{
							promotion.IsNew = true;
						}
						this.Promotions.Add(promotion);
					}
				
				}
				else
				{
					foreach (var promotion in promotionsResults)
					{
						this.Promotions.Add(promotion);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Replaces the Stores contents with the service result once it arrives; a failed request
		/// leaves the previous stores in place.
		/// </summary>
		public async void LoadStores()
		{
			try
			{
				var stores = await melvoVelServices.GetStores();

				this.Stores.Clear();

				foreach (var store in stores)
				{
					this.Stores.Add(store);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Follows the same pattern as LoadStores, for the floor maps.
		/// </summary>
		public async void LoadMaps()
		{
			try
			{
				var maps = await this.melvoVelServices.GetMaps();

				this.Maps.Clear();
				foreach (var map in maps)
				{
					this.Maps.Add(map);
				}
			}
			catch (Exception)
			{
			}
		}


		public bool TapPromotion(string promotionId)
		{
			// Nothing is sent and false is returned unless a user and a station are present, the
			// same condition under which LoadPromotions computes IsNew.
			if (this.applicationContext.CurrentUser != null &&
			   this.applicationContext.CurrentStation != null)
			{
				var tappedPromotion = new TappedPromotion();
				tappedPromotion.PromotionId = promotionId;
				tappedPromotion.StationId = this.applicationContext.CurrentStation.Id;
				tappedPromotion.UserId = this.applicationContext.CurrentUser.Id;

				//fire-and-forget tapping request
				this.melvoVelServices.TapPromotion(tappedPromotion);

				// The local flag is flipped right away, so the view drops the new marker without
				// reloading the promotions.
				var filteredPromotion =
					this.Promotions.FirstOrDefault(f => f.Id.Equals(promotionId));
				filteredPromotion.IsNew = false;

				return true;
			}

			return false;
		}
		#endregion
	}
}
