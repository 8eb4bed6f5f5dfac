/*
 * Backs a starting-point picker. Stores and services from the service are merged into one list of
 * StationElement entries sorted by name, which the user narrows by a name prefix and then passes
 * to the "Path" page. LoadStationElements fills both the master list in tempStationElements and
 * the bound StationElements collection. FilterStationElements rebuilds the bound collection from
 * that master list, so it only yields results after a load has run.
 */
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Utilities;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanravik.AroundStation.ViewModels
{
	public class StartingPointViewModel : ViewModelBase
	{
		#region Properties

		private readonly IMelvoVelServices melvoVelServices;
		private readonly INavigationService navigationService;
		private readonly IApplicationContext applicationContext;
		private readonly IApplicationResourceManager resourceManager;

		/// <summary>
		/// Bound collection the view shows; both loading and filtering clear it and refill it from
		/// tempStationElements through AddRange.
		/// </summary>
		private FastObservableCollection<StationElement> stationElements;
		/// <summary>
		/// Unfiltered master list. Filters read from it, never from the displayed collection, so
		/// successive filters do not narrow each other.
		/// </summary>
		private IList<StationElement> tempStationElements;

		#region Commands
		private RelayCommand goBackCommand;

		private RelayCommand<IEnumerable<StationElement>> goToMapCommand;
		#endregion

		#endregion

		#region Constructors

		public StartingPointViewModel(IMelvoVelServices melvoVelServices,
									  INavigationService navigationService,
									  IApplicationContext applicationContext,
									  IApplicationResourceManager resourceManager)
		{
			this.melvoVelServices = melvoVelServices;
			this.navigationService = navigationService;
			this.applicationContext = applicationContext;
			this.resourceManager = resourceManager;
			this.stationElements = new FastObservableCollection<StationElement>();
			this.tempStationElements = new List<StationElement>();
		}
		#endregion

		#region Labels

		public string SelectNearPointLabel
		{
			get
			{
				return this.resourceManager.GetString("StartingPointSelectNearPointLabel");
			}
		}

		public string SearchLabel
		{
			get
			{
				return this.resourceManager.GetString("StartingPointSearchLabel");
			}
		}

		public string SearchHintLabel
		{
			get
			{
				return this.resourceManager.GetString("SearchHintLabel");
			}
		}
		#endregion

		#region Properties

		public FastObservableCollection<StationElement> StationElements
		{
			get
			{
				return this.stationElements;
			}
		}

		public Station CurrentStation
		{
			get
			{
				return this.applicationContext.CurrentStation;
			}
		}
		#endregion

		#region  Methods

		public async void LoadStationElements()
		{
			try
			{
				// A new list is assigned before the await, so a filter run during the load works
				// on the partly built list rather than the old one.
				tempStationElements = new List<StationElement>();

				var stores = await this.melvoVelServices.GetStores();

				// The displayed list is emptied once the store request returns. If the services
				// request then throws, the displayed list stays empty while the master list holds
				// only stores.
				this.stationElements.Clear();
				foreach (var store in stores)
				{
					tempStationElements.Add(new StationElement()
					{
						CoordinateX = store.CoordinateX,
						CoordinateY = store.CoordinateY,
						FloorNumber = store.FloorNumber,
						FloorId = store.FloorId,
						Name = store.Title,
						Position = store.StorePositionLabel
					});
				}

				// Services are mapped with the same fields as stores, including StorePositionLabel
				// for Position.
				var services = await this.melvoVelServices.GetServices();
				foreach (var service in services)
				{
					tempStationElements.Add(new StationElement
					{
						CoordinateX = service.CoordinateX,
						CoordinateY = service.CoordinateY,
						FloorNumber = service.FloorNumber,
						FloorId = service.FloorId,
						Name = service.Title,
						Position = service.StorePositionLabel
					});
				}

				// OrderBy returns a new sequence, so only the displayed list is sorted. The master
				// list keeps stores-then-services order, and filtered results follow that order.
				this.stationElements.AddRange(
				tempStationElements.OrderBy(x => x.Name).ToList()
				);
			}
			catch (Exception)
			{

			}

		}

		public void FilterStationElements(string filterTerms)
		{
			this.stationElements.Clear();

			// Prefix match ignoring case through ToUpper: "ca" becomes "CA" and matches "Cafe" but
			// not "Arcade", and an empty string matches every element.
			this.stationElements.AddRange(tempStationElements.Where(x => x.Name.ToUpper().StartsWith(filterTerms.ToUpper())).ToList());
			
		}
		#endregion

		#region Commands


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

		public RelayCommand<IEnumerable<StationElement>> GoToMapCommand
		{
			get
			{
				return this.goToMapCommand ??
					(this.goToMapCommand = new RelayCommand<IEnumerable<StationElement>>(
							(stationElements) =>
							{
								// The elements chosen in the view are handed unchanged to the
								// "Path" page as the navigation parameter.
								this.navigationService.NavigateTo("Path", stationElements);
							},
							(stationElements) =>
								true));
			}
		}
		#endregion
	}
}
