/*
 * Shows a station floor map in a zoomable image, places tappable marker buttons for stores,
 * services, promotions or one single point, and draws a walking route that can span several
 * floors. The constructor decodes the current floor's image, stamping a pin into it when a single
 * coordinate is given, and wires the touch and floor-button handlers. Touches hide markers on
 * press and rebuild them shortly after release, because marker positions are read from the image's
 * current zoom matrix. LoadPath splits an origin/destination pair into per-floor legs
 * (computePathFloors, removeInaccesibleFloors, addPassPoints) and runs a MultiFloorPathFinder per
 * leg on a background task. It then draws the current floor's leg with updatePath on the UI
 * thread. currentFloor, mapBitmap, markersButton and floorPaths are the state these paths share
 * and replace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Lanravik.AroundStation.Model;
using Service = Lanravik.AroundStation.Model.Service;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.Command;
using IT.Norlarix.Android.Library.Imagezoom;
using Lanravik.AroundStation.Droid.Infrastructure;
using Android.Util;
using Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder;
using PassPoint = Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder.PassPoint;

namespace Lanravik.AroundStation.Droid.ComponentsUtility
{
	public class StationMap : IDisposable
	{
		/// <summary>
		/// Selects which collection UpdateMarkers turns into markers; only one kind is shown at a
		/// time.
		/// </summary>
		public enum IndicationTypes
		{
			Stores,
			Services,
			Promotions
		}
		Floor currentFloor;
		ObservableCollection<Service> services;
		ObservableCollection<Promotion> promotions;
		ObservableCollection<Store> stores;
		ObservableCollection<Floor> floors;
		RelayCommand<string> goToPromotionDetailCommand;
		RelayCommand<string> goToServiceDetailCommand;
		RelayCommand<string> goToStoreDetailCommand;
		/// <summary>
		/// originFloor and destinationFloor hold floor Numbers, not Ids; when originFloor is empty
		/// the floor picker lists every floor.
		/// </summary>
		private string originFloor = string.Empty;
		private string destinationFloor = string.Empty;
		IndicationTypes currentIndicationType;
		/// <summary>
		/// Marker buttons currently added to mapLayout; RemoveMarkers removes and disposes them,
		/// and UpdateMarkers refills the list.
		/// </summary>
		IList<ImageButton> markersButton;
		/// <summary>
		/// Floor picker buttons added to overlayLayout, kept so the next opening of the picker can
		/// remove them before building new ones.
		/// </summary>
		List<View> floorButtonViews = new List<View> ();
		Context ctx;
		RelativeLayout mapLayout;
		RelativeLayout overlayLayout;
		ImageViewTouch mapImage;
		TextView currentFloorText;
		RelativeLayout currentFloorButton;
		ImageButton currentFloorCloseButton;
		/// <summary>
		/// True when the constructor received a floor id; it pushes every floor picker button 80dp
		/// further from the right edge.
		/// </summary>
		bool isDetailStore;
		int icnFloor;
		int icnMarker;
		/// <summary>
		/// The bitmap currently shown; SetCurrentFloor and updatePath dispose it before decoding a
		/// replacement.
		/// </summary>
		Bitmap mapBitmap;
		FragmentActivityBase activity;
		/// <summary>
		/// One FloorPath per leg for which the path finder found a route; filled by LoadPath and
		/// read by updatePath.
		/// </summary>
		List<FloorPath> floorPaths;
		StationElement[] stationElements;
		/// <summary>
		/// Multiplies the dp sizes of floor buttons and path icons; its default of 0 makes those
		/// sizes zero.
		/// </summary>
		float density;

		/// <summary>
		/// When both single coordinates are non-empty, the map is in single-point mode: the pin is
		/// drawn into the bitmap and store, service and promotion markers are not built.
		/// </summary>
		string singleCoordinateX;
		string singleCoordinateY;
		/// <summary>
		/// One-shot flag set by ZoomToSinglePointWhenRender and cleared by the next UpdateMarkers
		/// after it zooms.
		/// </summary>
		bool zoomToSinglePointWhenRender;
		public delegate void PathLoadedDelegate(IList<FloorPath> floorPaths);
		public event PathLoadedDelegate PathLoaded;
		public delegate void FloorUpdatedDelegate(string currentFloor, string currentFloorId);
		public event FloorUpdatedDelegate FloorUpdated;
		/// <summary>
		/// Screen position of the current floor's path start at the zoom in effect when updatePath
		/// last drew; read by ZoomToStartingPoint.
		/// </summary>
		PointF startingPointCoordinateConverted;

		public StationMap (
			FragmentActivityBase activity,
			ObservableCollection<Service> services, 
			ObservableCollection<Promotion> promotions, 
			ObservableCollection<Store> stores, 
			ObservableCollection<Floor> floors, 
			RelayCommand<string> goToPromotionDetailCommand, 
			RelayCommand<string> goToServiceDetailCommand, 
			RelayCommand<string> goToStoreDetailCommand, 
			Context ctx, 
			RelativeLayout mapLayout, 
			ImageViewTouch mapImage, 
			RelativeLayout overlayLayout, 
			TextView currentFloorText, 
			RelativeLayout currentFloorButton,
			ImageButton currentFloorCloseButton,
			IndicationTypes? storeType, 
			string currentFloor = null,
			float density = 0,
			int icnFloor = Resource.Drawable.icn_floor,
			int icnMarker = Resource.Drawable.icn_pushpin,
			string singleCoordinateX = null,
			string singleCoordinateY = null,
			bool enableChangeFloor = true,
			string originFloor = "",
			string destinationFloor = ""
		)
		{
			mapBitmap = null;
			this.density = density;
			this.activity = activity;
			this.services = services;
			this.promotions = promotions;
			this.stores = stores;
			this.floors = floors;
			this.goToPromotionDetailCommand = goToPromotionDetailCommand;
			this.goToServiceDetailCommand = goToServiceDetailCommand;
			this.goToStoreDetailCommand = goToStoreDetailCommand;
			this.ctx = ctx;
			// With no floor id the first floor is used, otherwise the floor whose Id matches; the
			// lines below read its ImageUrl and Number, so the floor must exist.
			this.currentFloor = string.IsNullOrEmpty(currentFloor) ? floors.FirstOrDefault() : floors.FirstOrDefault(f => f.Id.Equals(currentFloor));
			markersButton = new List<ImageButton> ();
			this.mapLayout = mapLayout;
			this.mapImage = mapImage;
			if (string.IsNullOrEmpty (singleCoordinateX) || string.IsNullOrEmpty (singleCoordinateY)) {
				mapBitmap = BitmapFactory.DecodeFile (ImageManager.GetUrlImage (this.ctx, this.currentFloor.ImageUrl));
				this.mapImage.SetImageBitmap (mapBitmap);
			} else {
				// Canvas can only draw into a mutable bitmap, so the decode must request one
				// before the pin is painted onto the map image.
				BitmapFactory.Options options = new BitmapFactory.Options ();
				options.InMutable = true;
				Bitmap mapBitmapNew = BitmapFactory.DecodeFile (ImageManager.GetUrlImage(this.ctx, this.currentFloor.ImageUrl), options);
				Canvas canvas = new Canvas (mapBitmapNew);
				Drawable icnDrawable = ctx.Resources.GetDrawable (icnMarker);
				Bitmap bmp = ((BitmapDrawable)icnDrawable).Bitmap;
				PointF singlePointCoordinates = convertCoordinatesForSinglePoint (float.Parse (singleCoordinateX), float.Parse (singleCoordinateY));
				// The pin is placed so its bottom centre sits on the point: a 40x60 icon at (300,
				// 200) is drawn with its top-left at (280, 140).
				canvas.DrawBitmap (bmp, singlePointCoordinates.X  - (icnDrawable.IntrinsicWidth / 2), singlePointCoordinates.Y - icnDrawable.IntrinsicHeight, null);
				this.mapImage.SetImageBitmap (mapBitmapNew);
				mapBitmap = mapBitmapNew;
			}
			// Matrix scale type lets ImageViewTouch own the zoom and pan matrix, which
			// convertCoordinates reads back to place markers.
			this.mapImage.SetScaleType (ImageView.ScaleType.Matrix);
			this.mapImage.Touch += MapImage_Touch;
			this.overlayLayout = overlayLayout;
			this.currentFloorText = currentFloorText;
			this.currentFloorText.Text = this.currentFloor.Number;
			// A null storeType leaves currentIndicationType at its default, the first enum value
			// Stores.
			if (storeType.HasValue) {
				SetCurrentIndicationsType (storeType.Value);
			}
			this.currentFloorButton = currentFloorButton;
			this.currentFloorCloseButton = currentFloorCloseButton;
			// With enableChangeFloor false the floor button gets no handler, so the picker cannot
			// be opened.
			if (this.currentFloorButton != null && enableChangeFloor) {
				this.currentFloorButton.Click += CurrentFloorButton_Click;
			}
			if (this.currentFloorCloseButton != null) {
				this.currentFloorCloseButton.Click += CurrentFloorCloseButton_Click;
			}
			this.isDetailStore = !string.IsNullOrEmpty (currentFloor);
			this.icnFloor = icnFloor;
			this.icnMarker = icnMarker;
			this.singleCoordinateX = singleCoordinateX;
			this.singleCoordinateY = singleCoordinateY;
			this.originFloor = originFloor;
			this.destinationFloor = destinationFloor;
		}

		public Floor CurrentFloor {
			get {
				return this.currentFloor;
			}
		}

		/// <summary>
		/// Forwards each event to ImageViewTouch first so zoom and pan keep working, then manages
		/// markers only when there is something to mark.
		/// </summary>
		void MapImage_Touch (object sender, View.TouchEventArgs e)
		{
			this.mapImage.OnTouchEvent (e.Event);

			if (stores != null || services != null || (singleCoordinateX != null && singleCoordinateY != null)) {
				
				// Masking drops the pointer-index bits; only the first finger down and last finger
				// up match, so a pinch hides markers once and rebuilds them once.
				switch (e.Event.Action & MotionEventActions.Mask) {
				case MotionEventActions.Down: 
					this.RemoveMarkers ();
					break;
				case MotionEventActions.Up: 
					// The rebuild waits 200 ms on a background task and then marshals to the UI
					// thread, since views may only be touched there and positions come from the
					// image matrix.
					Task.Factory.StartNew (() => {
						Thread.Sleep(200);
						activity.RunOnUiThread(()=>{
							this.UpdateMarkers ();
						});
					});
					break;
				}
			}
		}

		void CurrentFloorCloseButton_Click (object sender, System.EventArgs e)
		{
			this.mapLayout.Visibility = ViewStates.Visible;
			this.overlayLayout.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Hides the map and opens the floor picker, rebuilding its buttons each time.
		/// </summary>
		void CurrentFloorButton_Click (object sender, System.EventArgs e)
		{
			this.mapLayout.Visibility = ViewStates.Gone;
			this.overlayLayout.Visibility = ViewStates.Visible;
			IList<Floor> floorList = null;
			// Limits the picker to the floors between origin and destination: with floors [B, 0,
			// 1, 2], origin "2" and destination "0", indices 3 and 1 give GetRange(1, 3), i.e. 0,
			// 1, 2. Both Numbers must be present in floors.
			if (!string.IsNullOrEmpty (originFloor)) {
				int originIndex = floors.IndexOf(floors.First(x => x.Number == originFloor));
				int destinationIndex = floors.IndexOf(floors.First(x => x.Number == destinationFloor));
				floorList = floors.ToList().GetRange(originIndex < destinationIndex ? originIndex : destinationIndex, Math.Abs(destinationIndex - originIndex) + 1);
			}
			else
				floorList = floors;
			
			// Previous picker buttons are removed first so reopening the picker does not stack
			// duplicates.
			foreach (View oldButton in floorButtonViews)
				this.overlayLayout.RemoveView (oldButton);
			floorButtonViews.Clear ();

			int i = 0;
			foreach (var floor in floorList) {
				RelativeLayout buttonLayout = new RelativeLayout (ctx);
				RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams ((int)(60 * density), (int)(60 * density));
				layoutParams.AddRule (LayoutRules.AlignParentRight);
				layoutParams.AddRule (LayoutRules.AlignParentBottom);
				// Buttons zig-zag upward in 50dp steps: i=0 gets right 75dp, bottom 58dp; i=1
				// right 25dp, bottom 108dp; i=2 right 75dp, bottom 158dp. Detail-store mode adds
				// 80dp to each right margin.
				layoutParams.SetMargins (0, 0, (int)((75-(i%2)*50+(this.isDetailStore ? 80 : 0))*density), (int)((58+i*50)*density));

				buttonLayout.LayoutParameters = layoutParams;
				buttonLayout.SetBackgroundResource (icnFloor);
				buttonLayout.Clickable = true;
				// Each button's handler captures its own floor from this iteration, so tapping it
				// switches to that floor.
				buttonLayout.Click += ((object s, EventArgs ev) => {
					ChangeFloor (floor.Id);
				});

				TextView textViewLayout = new TextView (ctx);
				RelativeLayout.LayoutParams textLayoutParams = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
				textLayoutParams.AddRule (LayoutRules.CenterHorizontal);
				textLayoutParams.AddRule (LayoutRules.CenterInParent);
				textViewLayout.LayoutParameters = textLayoutParams;
				textViewLayout.TextSize = (int)(8 * density);
				textViewLayout.SetTextColor (Color.White);
				textViewLayout.SetTypeface (null, TypefaceStyle.Bold);
				textViewLayout.Text = floor.Number;
				// Underlines the number of the floor currently shown.
				if(this.CurrentFloor.Number == floor.Number)
					textViewLayout.PaintFlags = PaintFlags.UnderlineText;

				buttonLayout.AddView (textViewLayout);
				this.overlayLayout.AddView (buttonLayout);
				floorButtonViews.Add (buttonLayout);

				i++;
			}
		}




		/// <summary>
		/// Swaps the image and raises FloorUpdated only when the floor actually differs, but always
		/// rebuilds markers and closes the picker, so choosing the current floor just returns to
		/// the map.
		/// </summary>
		public void ChangeFloor(string floorId){
			if(!currentFloor.Id.Equals(floorId))
			{
				this.SetCurrentFloor(floorId);
				this.currentFloorText.Text = this.CurrentFloor.Number;
				if (FloorUpdated != null)
				{
					this.FloorUpdated(this.CurrentFloor.Number, this.CurrentFloor.Id);
				}
			}
			this.UpdateMarkers();
			this.overlayLayout.Visibility = ViewStates.Gone;
			this.mapLayout.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Stores the type that the next UpdateMarkers uses; this method does not redraw markers
		/// itself.
		/// </summary>
		public void SetCurrentIndicationsType(IndicationTypes indicationType){
			currentIndicationType = indicationType;

			if (stores != null || services != null || promotions != null) {
				foreach (Floor floor in floors) {
					switch (indicationType) {
					case IndicationTypes.Stores:
						if (stores != null) {
						}
					break;
					case IndicationTypes.Services:
						if (services != null){ 
						}
					break;
					case IndicationTypes.Promotions:
						if (stores != null && promotions != null) {
							List<string> aPromotionStoreIdsForFloor = stores.Where (x => x.FloorId == floor.Id).Select (x => x.Id).ToList ();
						}
					break;
					}
				}
			}
		}

		/// <summary>
		/// A null or empty marker list is a no-op, which also covers calls after Dispose has nulled
		/// the list.
		/// </summary>
		public void RemoveMarkers(){
				if (markersButton != null && markersButton.Count () > 0) {
					
					foreach (ImageButton btn in markersButton) {
						mapLayout.RemoveView (btn);
						btn.Dispose ();
					}
					markersButton.Clear ();
				}
		}

		/// <summary>
		/// Does nothing for the current floor's id; otherwise the old bitmap is disposed before the
		/// new floor's plain image is decoded, so any pin or drawn path disappears until redrawn.
		/// The id must match a floor.
		/// </summary>
		public void SetCurrentFloor(string floorId){
			if (!currentFloor.Id.Equals (floorId)) {
				currentFloor = floors.Where (x => x.Id == floorId).FirstOrDefault ();
				mapBitmap.Dispose ();
				mapBitmap = BitmapFactory.DecodeFile (ImageManager.GetUrlImage(this.ctx, this.CurrentFloor.ImageUrl));
				mapImage.SetImageBitmap(mapBitmap);
				this.currentFloorText.Text = this.currentFloor.Number;
			}
		}

		/// <summary>
		/// Switches currentFloor and its label without loading that floor's image, so the bitmap
		/// shown is unchanged until something else redraws it.
		/// </summary>
		public void ChangeFloorPath(string floorId){
			currentFloor = floors.Where (x => x.Id == floorId).FirstOrDefault ();
			this.currentFloorText.Text = this.currentFloor.Number;
		}

		/// <summary>
		/// Rebuilds markers from scratch each time, because in list mode their screen positions
		/// come from convertCoordinates and so depend on the current zoom and pan.
		/// </summary>
		public void UpdateMarkers(){
			RemoveMarkers ();

			if (string.IsNullOrEmpty (singleCoordinateX) || string.IsNullOrEmpty (singleCoordinateY)) {
				if (this.currentFloor != null) {
					if (stores != null || services != null || promotions != null) {
						switch (currentIndicationType) {
						case IndicationTypes.Stores:
							if (stores != null) {
								// Only items whose FloorId matches the current floor get markers;
								// coordinates are grid values parsed from strings.
								foreach (Store store in stores.Where(x=>x.FloorId == this.currentFloor.Id)) {
									ImageButton markerStoreButton = addMarker (float.Parse (store.CoordinateX), float.Parse (store.CoordinateY));
									// The handler captures this iteration's store, so each marker
									// opens its own store's detail.
									markerStoreButton.Click += (object senderEvent, EventArgs markerEvent) => {
										this.goToStoreDetailCommand.Execute (store.Id);
									};
									this.markersButton.Add (markerStoreButton);
								}
							}
							break;
						case IndicationTypes.Services:
							if (services != null) {
								foreach (Service service in services.Where(x=>x.FloorId == this.currentFloor.Id)){
									ImageButton markerServiceButton = addMarker (float.Parse (service.CoordinateX), float.Parse (service.CoordinateY));
									markerServiceButton.Click += (object senderEvent, EventArgs markerEvent) => {
										this.goToServiceDetailCommand.Execute (service.Id);
									};
									this.markersButton.Add (markerServiceButton);
								}
							}
							break;
						case IndicationTypes.Promotions:
							if (stores != null && promotions != null) {
								// One marker per promotion store located on the current floor; a
								// store listed in several promotions gets several stacked markers,
								// each opening its own promotion.
								foreach (Promotion promotion in promotions.Where (y => y.StoreList != null)) {
									foreach (PromotionStore promotionStore in promotion.StoreList) {
										Store store = stores.Where (x => x.Id == promotionStore.Id && x.FloorId == currentFloor.Id).FirstOrDefault ();
										if (store != null) {
											ImageButton markerPromotionButton = addMarker (float.Parse (store.CoordinateX), float.Parse (store.CoordinateY));
											markerPromotionButton.Click += (object senderEvent, EventArgs markerEvent) => {
												this.goToPromotionDetailCommand.Execute (promotion.Id);
											};
											this.markersButton.Add (markerPromotionButton);
										}
									}
								}
							}
							break;
						}
					}
				}
			} else {
				// Single-point mode zooms once to scale 5 around the point converted to floor
				// units, then clears the flag so later rebuilds keep the user's zoom.
				if (zoomToSinglePointWhenRender) {
					PointF coordinates = convertCoordinatesForSinglePoint (float.Parse (singleCoordinateX), float.Parse (singleCoordinateY));
					this.mapImage.ZoomTo (5, coordinates.X, coordinates.Y);
					zoomToSinglePointWhenRender = false;
				}
				// addMarkerForSinglePoint creates the button without adding it to mapLayout; the
				// visible pin is the one drawn into the bitmap by the constructor.
				ImageButton markerSingleBtn = addMarkerForSinglePoint (float.Parse (singleCoordinateX), float.Parse (singleCoordinateY));
				this.markersButton.Add (markerSingleBtn);
			}
		}
			
		/// <summary>
		/// Expects stationElements[0] as origin and stationElements[1] as destination. Exceptions
		/// inside the task are shown in a dialog on the UI thread and not rethrown, so the returned
		/// task completes normally.
		/// </summary>
		public Task LoadPath(StationElement[] stationElements)
		{
			try 
			{
				return Task.Factory.StartNew(()=>{
					try{
						activity.RunOnUiThread(()=>{
							SetCurrentFloor(stationElements[0].FloorId);
						});
						// Reset on every call, so paths from an earlier route never mix with the
						// new one.
						floorPaths = new List<FloorPath>();
						if(this.currentFloor != null)
						{
							List<StationPathElement>  stationPathElements = computePathFloors(stationElements);


							foreach (var stationPathElements_Item in stationPathElements)
							{
								// The grid size is read from each leg's own floor, so every leg
								// is searched on that floor's grid dimensions.
								int gridRow = 0, gridHeight = 0;
								// Each leg reads the grid size from its own floor; TryParse leaves
								// 0 for a value that does not parse.
								Floor legFloor = floors.FirstOrDefault(x => x.Id == stationPathElements_Item.FloorId);
								int.TryParse(legFloor.GridRow, out gridRow);
								int.TryParse(legFloor.GridHeight, out gridHeight);
								// The finder gets passPoints and ImpassablePoints as delegates so
								// it can look up any floor's data by id while it searches.
								var pathfinder = new MultiFloorPathFinder (gridRow, gridHeight, MovementType.FourDirection, new MultiFloorPathFinder.GetPassPoints (passPoints), new MultiFloorPathFinder.GetNonValicablePoints (ImpassablePoints));

								FloorPoint start = new FloorPoint ();
								start.Floor = stationPathElements_Item.FloorId;
								short startX = 0, startY = 0;
								// A coordinate that does not parse or does not fit a short becomes
								// 0.
								short.TryParse (stationPathElements_Item.OriginX, out startX);
								short.TryParse (stationPathElements_Item.OriginY, out startY);

								start.X = startX;
								start.Y = startY;


								FloorPoint end = new FloorPoint ();
								end.Floor = stationPathElements_Item.FloorId;
								// The destination is parsed into the same locals used for the
								// start, after start.X and start.Y have already been copied.
								short.TryParse (stationPathElements_Item.DestinationX, out startX);
								short.TryParse (stationPathElements_Item.DestinationY, out startY);
								end.X = startX;
								end.Y = startY;
								// Only the first path of each leg is kept and legs with no route
								// are skipped, so floorPaths can hold fewer entries than there are
								// legs.
								List<FloorPath> paths = pathfinder.GetHeuristicMultiFloorBestPath (start, end);
								if(paths.Count > 0)
									floorPaths.Add(paths.First());
							}
								
							activity.RunOnUiThread (() =>
								{
								// The start icon is drawn only when the current floor is the
								// origin floor and the stop icon only when it is the destination
								// floor; other floors get step icons.
								updatePath(currentFloor.Id == stationElements[0].FloorId , currentFloor.Id == stationElements[1].FloorId);
									if (PathLoaded != null)
									PathLoaded (floorPaths);
								});
						}
					}
					catch(Exception ex) {
						activity.RunOnUiThread(()=>{
							var oFragmentDialogService = new FragmentDialogService ();
							oFragmentDialogService.ShowError (ex.Message, "Around Station", "OK", null);
						});}
				});
			} 
			catch (Exception ex) 
			{
				// Reached only when the task itself cannot be started; a completed task is
				// returned so callers can still await it.
				var oFragmentDialogService = new FragmentDialogService ();
				oFragmentDialogService.ShowError (ex.Message, "Around Station", "OK", null);
				return Task.FromResult<object> (null);
			}
		}

		public void ZoomToSinglePointWhenRender(){
			zoomToSinglePointWhenRender = true;
		}

		/// <summary>
		/// Builds the list of legs ordered from origin to destination. A route on a single floor
		/// becomes one leg carrying both endpoints.
		/// </summary>
		private List<StationPathElement> computePathFloors(StationElement[] stationElements)
		{
			this.stationElements = stationElements;
			List<StationPathElement> pathFloors = new List<StationPathElement> ();
			if (stationElements [0].FloorId != stationElements [1].FloorId) {
				bool isFirstFloorOnPath = false;
				bool isLastFloorOnPath = false;
				// Floors are walked in collection order, and middle floors are collected while the
				// flag is on. With floors F0..F3, origin F3 and destination F1: F1 sets
				// isLastFloorOnPath and turns the flag on, F2 is added, F3 turns it off. The list
				// F1, F2, F3 is then reversed to F3, F2, F1.
				foreach (Floor floor in floors) {
					if (floor.Id == stationElements [0].FloorId) {
						pathFloors.Add (new StationPathElement { 
							FloorId = floor.Id, 
							OriginX = stationElements [0].CoordinateX, 
							OriginY = stationElements [0].CoordinateY 
						});
						isFirstFloorOnPath = !isFirstFloorOnPath;
					} else if (floor.Id == stationElements [1].FloorId) {
						isLastFloorOnPath = !isFirstFloorOnPath;
						pathFloors.Add (new StationPathElement { 
							FloorId = floor.Id, 
							DestinationX = stationElements [1].CoordinateX, 
							DestinationY = stationElements [1].CoordinateY 
						});
						isFirstFloorOnPath = !isFirstFloorOnPath;
					} else if (isFirstFloorOnPath) {
						pathFloors.Add (new StationPathElement { FloorId = floor.Id });
					}
				}
				if (isLastFloorOnPath)
					pathFloors.Reverse ();

				// Skipping floors is only considered when there is at least one middle floor.
				if (pathFloors.Count > 2)
					removeInaccesibleFloors (pathFloors);
				addPassPoints (pathFloors);
			} else {
				pathFloors.Add(new StationPathElement {FloorId = stationElements[0].FloorId, OriginX = stationElements[0].CoordinateX, OriginY = stationElements[0].CoordinateY, DestinationX = stationElements[1].CoordinateX, DestinationY = stationElements[1].CoordinateY});
			}
			return pathFloors;
		}

		/// <summary>
		/// Keeps a floor only if the last kept floor has a pass point whose destinations target it.
		/// With F3, F2, F1 where F3 reaches F1 but not F2: F2 is dropped and F1 kept, giving F3,
		/// F1. Every floor on the path needs a PassPointList.
		/// </summary>
		private void removeInaccesibleFloors(List<StationPathElement> pathFloors)
		{
			List<StationPathElement> newList = new List<StationPathElement> ();
			newList.Add (pathFloors.First ());
			int indexPreviousElement = 0;
			for (int i = 0; i < pathFloors.Count - 1; i++) {
				var pathElement = pathFloors.ElementAt (indexPreviousElement);
				var nextPathElement = pathFloors.ElementAt (i + 1);
				Floor floor = floors.Where (x => x.Id == pathElement.FloorId).FirstOrDefault ();
				Floor nextFloor = nextPathElement != null ? floors.Where (x => x.Id == nextPathElement.FloorId).FirstOrDefault () : null;
				int passPointNextFloorCount = floor.PassPointList.Where (x => x.DestinationList.Any (y => y.TargetFloor == nextFloor.Id)).Count ();
				if (passPointNextFloorCount > 0) {
					newList.Add (nextPathElement);
					indexPreviousElement = i + 1;
				}
			}

			//EXCEPTION CASE (When destination floor does not have pass point)
			if (string.IsNullOrEmpty (newList.Last ().DestinationX) || string.IsNullOrEmpty (newList.Last ().DestinationY)) {
				newList.RemoveAt (newList.Count - 1);
				newList.Add (pathFloors.Last ());
			}

			pathFloors.Clear ();
			pathFloors.AddRange (newList);
		}

		/// <summary>
		/// Runs forward because each leg's origin, filled by the previous iteration, is needed to
		/// measure distances on that leg's floor.
		/// </summary>
		private void addPassPoints(List<StationPathElement> pathFloors)
		{
			for (int i = 0; i < pathFloors.Count; i++) {
				var pathElement = pathFloors.ElementAt (i);
				Floor floor = floors.Where (x => x.Id == pathElement.FloorId).FirstOrDefault ();
				// Every leg without a destination needs a following leg and at least one pass
				// point on its floor leading there. The nearest by straight-line distance from the
				// leg's origin wins: from (10, 10), a point at (13, 14) (distance 5) beats one at
				// (10, 20) (distance 10).
				if (string.IsNullOrEmpty (pathElement.DestinationX) || string.IsNullOrEmpty (pathElement.DestinationY)) {
					//EXCEPTION CASE (When origin floor does not have pass point, we select the nearest pass point)
					StationPathElement nextPathElement = pathFloors.ElementAt (i + 1);
					var aux = floor.PassPointList.Where (x => x.DestinationList.Any (y => y.TargetFloor == nextPathElement.FloorId)).Select (x => new { X = x.X, Y = x.Y, DestinationList = x.DestinationList, CoordinateX = pathElement.OriginX, CoordinateY = pathElement.OriginY,
						Distance = Math.Sqrt (
							         (float.Parse (pathElement.OriginX) - float.Parse (x.X)) * (float.Parse (pathElement.OriginX) - float.Parse (x.X)) +
							         (float.Parse (pathElement.OriginY) - float.Parse (x.Y)) * (float.Parse (pathElement.OriginY) - float.Parse (x.Y))
						         )
					}).OrderBy (x => x.Distance).ToList ();

					var passPoint = aux.First ();
					pathElement.DestinationX = passPoint.X;
					pathElement.DestinationY = passPoint.Y;

					//Add origin if is empty
					if (string.IsNullOrEmpty (nextPathElement.OriginX) || string.IsNullOrEmpty (nextPathElement.OriginY)) {
						Destination destination = passPoint.DestinationList.Where (x => x.TargetFloor == nextPathElement.FloorId).FirstOrDefault ();
						nextPathElement.OriginX = destination.X;
						nextPathElement.OriginY = destination.Y;
					}
				}

				//Add origin if is a middle floor
				if (string.IsNullOrEmpty (pathElement.OriginX) || string.IsNullOrEmpty (pathElement.OriginY)) {
					StationPathElement prevPathElement = pathFloors.ElementAt (i - 1);
					Floor prevFloor = floors.Where (x => x.Id == prevPathElement.FloorId).FirstOrDefault ();
					Destination destination = prevFloor.PassPointList.Where (x => x.X == prevPathElement.DestinationX && x.Y == prevPathElement.DestinationY).Select (x => x.DestinationList.Where (y => y.TargetFloor == floor.Id).FirstOrDefault ()).FirstOrDefault ();
					pathElement.OriginX = destination.X;
					pathElement.OriginY = destination.Y;
				}
			}
		}

		/// <summary>
		/// One leg of a route on a single floor, holding grid coordinates as strings taken from the
		/// model; addPassPoints fills in the missing ends in place.
		/// </summary>
		private class StationPathElement {
			public string FloorId { get; set; }
			public string OriginX { get; set; }
			public string OriginY { get; set; }
			public string DestinationX { get; set; }
			public string DestinationY { get; set; }
		}


		/// <summary>
		/// Flattens each pass point into one PassPoint per destination, so a pass point with two
		/// target floors yields two entries at the same X and Y. An unknown floor or missing list
		/// gives an empty list, and unparsable coordinates become 0.
		/// </summary>
		List<PassPoint> passPoints(string floorId)
		{	
			var listPoint = new List<PassPoint>();
			var floor = floors.Where (p => p.Id == floorId).FirstOrDefault ();
			if (floor != null && floor.PassPointList != null) 
			{
				foreach (var point in floor.PassPointList) 
				{
					foreach (var destination in point.DestinationList)
					{
						PassPoint model = new PassPoint ();
						model.floor = floor.Id;
						short currentX= 0, currentY= 0 ;
						short.TryParse (point.X, out currentX);
						short.TryParse (point.Y, out currentY);
						model.X = currentX;
						model.Y = currentY;

						FloorPoint destinationPoint = new FloorPoint ();
						destinationPoint.Floor = destination.TargetFloor;
						short.TryParse (destination.X, out currentX);
						short.TryParse (destination.Y, out currentY);
						destinationPoint.X = currentX;
						destinationPoint.Y = currentY;
						
						model.Destinations.Add (destinationPoint);
						listPoint.Add (model);
					}
				}

			}

			return listPoint;
		}

		/// <summary>
		/// Returns the floor's own impassable list, or a new empty list for an unknown floor or any
		/// exception.
		/// </summary>
		List<ImpassablePoint> ImpassablePoints (string floorId)
		{
			try 
			{
				var floor = floors.Where (p => p.Id == floorId).FirstOrDefault ();

				if (floor != null) 
					return floor.ImpassablePointList;
				else
					System.Console.WriteLine ("No pass points founded");
				
				return new List<ImpassablePoint> ();
			} 
			catch (Exception) {
				return new List<ImpassablePoint> ();
			}
		}

        /// <summary>
        /// Draws only when a path exists for the current floor. It decodes the plain floor image
        /// afresh each time, so strokes from earlier calls do not accumulate.
        /// </summary>
        public void updatePath(bool isFirstFloor, bool isLastFloor)
        {
            if (floorPaths != null && floorPaths.Any(z => z.Floor == currentFloor.Id))
            {

                mapBitmap.Dispose();
                Bitmap originalMapBitmap = BitmapFactory.DecodeFile(ImageManager.GetUrlImage(ctx, CurrentFloor.ImageUrl));
                Bitmap mapBitmapNew = Bitmap.CreateBitmap(originalMapBitmap.Width, originalMapBitmap.Height, Bitmap.Config.Argb8888);
                Canvas canvas = new Canvas(mapBitmapNew);
                canvas.DrawBitmap(originalMapBitmap, null, new Rect(0, 0, originalMapBitmap.Width, originalMapBitmap.Height), null);
                Paint paint = new Paint();
                paint.SetARGB(255, 228, 144, 94);
                paint.SetStyle(Paint.Style.Stroke);
                paint.StrokeWidth = 4f;


                FloorPath pathToDraw = floorPaths.Where(z => z.Floor == currentFloor.Id).FirstOrDefault();

                Android.Graphics.Path path = new Android.Graphics.Path();
                float gridRow = float.Parse(currentFloor.GridRow);
                float gridHeight = float.Parse(currentFloor.GridHeight);

                float width = float.Parse(currentFloor.Width);
                float height = float.Parse(currentFloor.Height);
                // Grid cells map to bitmap pixels: a 1200 px wide image with GridRow 60 gives 20
                // px per cell, so grid x 15 lands at 300 px.
                float deltaWidth = originalMapBitmap.Width / gridRow;
                float deltaHeight = originalMapBitmap.Height / gridHeight;

                path.MoveTo(pathToDraw.Path[0].X * deltaWidth, pathToDraw.Path[0].Y * deltaHeight);
                for (int i = 1; i < pathToDraw.Path.Count; i++)
                {
                    path.LineTo(pathToDraw.Path[i].X * deltaWidth, pathToDraw.Path[i].Y * deltaHeight);
                }

                canvas.DrawPath(path, paint);

                System.Drawing.Point pathStartPoint = pathToDraw.Path.First();
                float pathStartX = pathStartPoint.X * deltaWidth;
                float pathStartY = pathStartPoint.Y * deltaHeight;

                if (isFirstFloor)
                {
                    Bitmap circleBitmapStart = BitmapFactory.DecodeResource(ctx.Resources, Resource.Drawable.icn_start);
                    // density is truncated to an integer before multiplying, so 1.5 counts as 1.
                    // With density 2 the start icon fills (x-14, y-30) to (x+14, y+14): 15dp above
                    // the point and 7dp below. Step icons use 10dp above.
                    canvas.DrawBitmap(circleBitmapStart, null, new Rect((int)pathStartX - 7 * (int)density, (int)pathStartY - 15 * (int)density, (int)pathStartX + 7 * (int)density, (int)pathStartY + 7 * (int)density), new Paint());
                    circleBitmapStart.Dispose();
                }
                else
                {
                    Bitmap circleBitmapStart = BitmapFactory.DecodeResource(ctx.Resources, Resource.Drawable.icn_step);
                    canvas.DrawBitmap(circleBitmapStart, null, new Rect((int)pathStartX - 7 * (int)density, (int)pathStartY - 10 * (int)density, (int)pathStartX + 7 * (int)density, (int)pathStartY + 7 * (int)density), new Paint());
                    circleBitmapStart.Dispose();
                }

                System.Drawing.Point pathEndPoint = pathToDraw.Path.Last();
                float pathEndX = pathEndPoint.X * deltaWidth;
                float pathEndY = pathEndPoint.Y * deltaHeight;

                if (isLastFloor)
                {
                    Bitmap circleBitmapEnd = BitmapFactory.DecodeResource(ctx.Resources, Resource.Drawable.icn_stop);
                    canvas.DrawBitmap(circleBitmapEnd, null, new Rect((int)pathEndX - 7 * (int)density, (int)pathEndY - 15 * (int)density, (int)pathEndX + 7 * (int)density, (int)pathEndY + 7 * (int)density), new Paint());
                    circleBitmapEnd.Dispose();
                }
                else
                {
                    Bitmap circleBitmapEnd = BitmapFactory.DecodeResource(ctx.Resources, Resource.Drawable.icn_step);
                    canvas.DrawBitmap(circleBitmapEnd, null, new Rect((int)pathEndX - 7 * (int)density, (int)pathEndY - 10 * (int)density, (int)pathEndX + 7 * (int)density, (int)pathEndY + 7 * (int)density), new Paint());
                    circleBitmapEnd.Dispose();
                }


                // Computed with the image's current zoom and pan, so ZoomToStartingPoint targets
                // where the start was on screen at drawing time.
                startingPointCoordinateConverted = convertCoordinates(pathStartPoint.X, pathStartPoint.Y);

                mapImage.SetImageBitmap(mapBitmapNew);
                originalMapBitmap.Dispose();
                mapBitmapNew.Dispose();
                paint.Dispose();
                canvas.Dispose();
                GC.Collect();
            }

        }

		/// <summary>
		/// Zooms to scale 5 around the stored start point; updatePath must have drawn a path first.
		/// </summary>
		public void ZoomToStartingPoint(){
			this.mapImage.ZoomTo (5, this.startingPointCoordinateConverted.X, this.startingPointCoordinateConverted.Y);
		}

		private ImageButton addMarkerForSinglePoint(float x, float y){
			PointF convertedCoordinates = this.convertCoordinatesForSinglePoint (x, y);
			ImageButton markerButton = new ImageButton (this.ctx);
			markerButton.SetAdjustViewBounds (true);
			markerButton.SetBackgroundResource (this.icnMarker);
			markerButton.SetX (convertedCoordinates.X );
			markerButton.SetY (convertedCoordinates.Y );
			return markerButton;
		}

		/// <summary>
		/// Positions are in mapLayout's coordinates at the current zoom. The button's top-left is
		/// shifted 10dp left and 22dp up from the point, using the display density rather than the
		/// density field.
		/// </summary>
		private ImageButton addMarker(float x, float y){
			PointF convertedCoordinates = this.convertCoordinates (x, y);
			ImageButton markerButton = new ImageButton (this.ctx);
			markerButton.SetBackgroundResource (this.icnMarker);
			markerButton.SetAdjustViewBounds (true);
			markerButton.SetScaleType (ImageView.ScaleType.FitCenter);

			LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, 1);
			markerButton.LayoutParameters = layoutParams;
			var displayMetrics = this.mapLayout.Resources.DisplayMetrics;
			markerButton.SetX (convertedCoordinates.X  - 10 * displayMetrics.Density);
			markerButton.SetY (convertedCoordinates.Y  - 22 * displayMetrics.Density);
			this.mapLayout.AddView (markerButton);
			return markerButton;
		}
		
		/// <summary>
		/// Scales grid units to floor units with no zoom, pan or view size: Width 1000, GridRow 50
		/// and x 12 give 240.
		/// </summary>
		private PointF convertCoordinatesForSinglePoint(float x, float y)
		{
			float width = float.Parse (this.currentFloor.Width);
			float gridRow = float.Parse (this.currentFloor.GridRow);
			float height = float.Parse (this.currentFloor.Height);
			float gridHeight = float.Parse (this.currentFloor.GridHeight);
			float widthImage = ((View)this.mapImage).Width;
			float heightImage = ((View)this.mapImage).Height;
			float convertedX = (width / gridRow) * x;
			float convertedY = (height / gridHeight) * y;

			return new PointF (convertedX, convertedY);
		}
			
		/// <summary>
		/// Fits the floor's aspect ratio into the view, with the longer floor side filling the
		/// matching view side. Example: floor 2000x1000 in a 1080-wide view gives w 1080 and h 540.
		/// With GridRow 100, grid x 50 maps to 50 * 20 / (2000 / 1080) = 540 px at scale 1.
		/// </summary>
		private PointF convertCoordinates(float x, float y)
		{
			float width = float.Parse (this.currentFloor.Width);
			float height = float.Parse (this.currentFloor.Height);
			float w = width >= height ? ((View)this.mapImage).Width : ((View)mapImage).Height * width / height;
			float h = height > width ? ((View)this.mapImage).Height : ((View)this.mapImage).Width * height / width;
			float gridRow = float.Parse (this.currentFloor.GridRow);
			float gridHeight = float.Parse (this.currentFloor.GridHeight);
			float deltaCoordX = width / w;
			float incrementCoordX = width / gridRow;
			float posX = ((x * incrementCoordX / deltaCoordX) * mapImage.CurrentScaleFactor);
			float deltaCoordY = height / h;
			float incrementCoordY = height / gridHeight;
			float posY = ((y * incrementCoordY / deltaCoordY) * mapImage.CurrentScaleFactor);

			// Entries 2 and 5 of the 3x3 image matrix are its X and Y translation, added so
			// markers follow the panned image.
			float[] values = new float[9];
			((ImageView)mapImage).ImageMatrix.GetValues (values);
			float diffX = values [2];
			float diffY = values [5];
			posX += diffX;
			posY += diffY;

			return new PointF (posX, posY);
		}

		/// <summary>
		/// Builds an Up event at (0, 0) and dispatches it to mapImage, which passes through
		/// MapImage_Touch and so schedules a marker rebuild.
		/// </summary>
		private void simulateTouch(){
			long downTime = SystemClock.UptimeMillis ();
			long eventTime = SystemClock.UptimeMillis() + 100;
			float x = 0.0f;
			float y = 0.0f;
			MotionEvent motionEvent = MotionEvent.Obtain(
				downTime,
				eventTime,
				MotionEventActions.Up,
				x,
				y,
				MetaKeyStates.AltLeftOn
			);

			this.mapImage.DispatchTouchEvent (motionEvent);


		}

		/// <summary>
		/// Disposes the bitmap, image view and layout and drops the collections; members that read
		/// floors or currentFloor cannot be used afterwards, while RemoveMarkers tolerates the
		/// nulled list.
		/// </summary>
		public void Dispose ()
		{
			if (this.mapBitmap != null) {
				this.mapBitmap.Dispose ();
			}
			if (this.mapImage != null) {
				this.mapImage.Dispose ();
			}
			if (this.mapLayout != null) {
				this.mapLayout.Dispose ();
			}
			if (this.markersButton != null) {
				this.markersButton = null;
			}
			if (this.services != null) {
				this.services = null;
			}
			if (this.promotions != null) {
				this.promotions = null;
			}
			if (this.stores != null) {
				this.stores = null;
			}
			if (this.floors != null) {
				this.floors = null;
			}
			if (this.currentFloor != null) {
				this.currentFloor = null;
			}

			GC.Collect ();
		}
	}
}
