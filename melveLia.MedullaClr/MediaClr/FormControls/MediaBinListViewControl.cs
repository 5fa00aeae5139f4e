/*
 * Wraps a Windows Forms ListView so that it shows the clips of one linked media bin, either as
 * owner-drawn thumbnails in icon views or as sortable text columns in Details view. EndInit wires
 * the built-in and public column services into ItemSorter, picks the bin through
 * UpdateClipsLinking and subscribes to the media and Medulla singletons, so the control needs
 * BeginInit/EndInit before use. Bin, friend-view and command events mostly set flags or queue clip
 * IDs and bin indices. MedullaSingleton_Idle later drains these in a fixed order while
 * DisableNotifyCount keeps the control's own writes from echoing back as new events. Thumbnails
 * come from RenderCacheImage, which uses an in-memory image cache and an offline-path cache and
 * raises DrawImage or falls back to DefaultDrawImage. Mouse movement over a thumbnail scrubs
 * through the clip and shows a time-code tooltip, and drag and drop imports files or moves and
 * copies clips between bins.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Text;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using System.Threading;
using System.Drawing.Drawing2D;
using MedullaMedia = melveLia.MedullaClr.MediaClr.medml.MedullaMedia;
using melveLia.MedullaClr.MediaClr.medml;
using Properties = melveLia.MedullaClr.MediaClr.FormControls.Properties;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    /// -------------------------------------------------------------------------------------------------
    /// <summary>   A media bin list view control. </summary>
    /// -------------------------------------------------------------------------------------------------

	public class MediaBinListViewControl
		:	UserControl
		,   ISupportInitialize
	{
        /// <summary>   True to prv disposing. </summary>
		private bool PrvDisposing = false;

        /// <summary>   True if needs initialized. </summary>
		private bool Initialized = true;

        /// <summary>   True if needs need setup. </summary>
		private bool NeedSetup = true;

        /// <summary>   True if drag started. </summary>
		private bool DragStarted = false;

        /// <summary>   List of need updates. </summary>
		private List<Guid> AsynUpdateClipIDs = new List<Guid>();

        /// <summary>   True to need update bin selection. </summary>
		private bool NeedUpdateBinSelection = false;

        /// <summary>   True to need on inteli selection changed. </summary>
		private bool NeedOnInteliSelectionChanged = false;

        /// <summary>   True to need update selection from friend list view. </summary>
		private bool NeedUpdateSelectionFromFriendListView = false;

        /// <summary>   True to need update caret. </summary>
		private bool NeedUpdateCaret = false;

        /// <summary>   True to need update list view items. </summary>
		private bool NeedUpdateListViewItems = false;

        /// <summary>   The redraw image bounds. </summary>
		private Rectangle RedrawImageBounds;

        /// <summary>   Identifier for the asyn next caret. </summary>
		private Guid AsynNextCaretID = Guid.Empty;

        /// <summary>   True to stop Notify-Event. </summary>
		private Int32 DisableNotifyCount = 0;

        /// <summary>   Number of disable paint items. </summary>
		private Int32 DisablePaintItemCount = 0;

        /// <summary>   Number of disable layouts. </summary>
		private Int32 DisableLayoutCount = 0;

        /// <summary>   Number of paint items. </summary>
		private Int32 PaintItemCount = 0;

        /// <summary>   The lost idel tick. </summary>
		private UInt32 LastIdelTick = 0;

        /// <summary>   Delay before hovering starts, in seconds. </summary>
		private static float HoveringDelay = 1f;


        /// <summary>   The last over ticks. </summary>
		private static Int64 LastOverTicks = Int64.MaxValue;

        /// <summary>   The hovering item. </summary>
		private ListViewItem HoveringItem;

        /// <summary>   The normalized hovering time within the clip. </summary>
		private float HoveringClipTime;

        /// <summary>   The last mouse move point. </summary>
		private Point LastMoverPoint;

        /// <summary>   The details view location. </summary>
		private Point DetailsViewLocation;

        /// <summary>   The details view text. </summary>
		private string DetailsViewText;

        /// <summary>   The details view title. </summary>
		private string DetailsViewTitle;

		/// <summary>
		/// Owns the image lists, the layout timer and the tooltip, so Dispose(true) releases them
		/// together through components.Dispose().
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The only child control, docked to fill this control. ForeColor, BackColor, AllowDrop and
		/// AllowRename all read and write this list view's own properties.
		/// </summary>
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader fileNameColumnHeader;
		/// <summary>
		/// Items never get image indexes. Setting ImageSize here only sizes the icon cells, and
		/// layoutTimer_Tick changes it to match the control's shape. DrawImageItem then paints the
		/// thumbnail into each cell.
		/// </summary>
		private System.Windows.Forms.ImageList largeImageList;
		/// <summary>
		/// Works as a one-shot relayout trigger: size and view changes start it, and its Tick stops
		/// it first. While it is enabled, listView_DrawItem skips thumbnail rendering. No Interval
		/// is set, so the Windows Forms default of 100 ms applies.
		/// </summary>
		private System.Windows.Forms.Timer layoutTimer;
		/// <summary>
		/// Holds exactly one image, rebuilt by Drag_MakeImage before each drag. Index 0 of this
		/// list is handed to Medulla.DragImageList.BeginDrag.
		/// </summary>
		private System.Windows.Forms.ImageList imageListDrag;
		/// <summary>
		/// Shows the hover popup with the scrubbed time code and the cut range. ShowDetailsView and
		/// CloseDetailsView are the only code that drives it.
		/// </summary>
		private System.Windows.Forms.ToolTip detailsToolTip;

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Enable double buffer. </summary>
		/// 
		/// <param name="control">  The control. </param>
		/// -------------------------------------------------------------------------------------------------

		private static void EnableDoubleBuffer(Control control)
		{
			// Takes the native handle, which Windows Forms creates on first access if needed. It
			// is called when hovering moves to a new item and on every layout tick, the two
			// moments when many item rectangles are repainted at once.
			Medulla.EnableDoubleBuffer(control.Handle);
		}

        /// <summary>
        /// image cache item
        /// </summary>
        private class ImageCacheItem
        {

            /// <summary>   The image. </summary>
            public Image Image;
            /// <summary>   Full pathname of the file. </summary>
            public string Path;
            /// <summary>   TimeCode. </summary>
            public TimeCode TC;
            /// ------------------------------------------------------------------------------------------------
            /// <summary>   Constructor. </summary>
            /// 
            /// <param name="image"></param>
            /// <param name="fn">       The path. </param>
            /// <param name="tc">       The tc. </param>
            /// ------------------------------------------------------------------------------------------------

            public ImageCacheItem(Image image, String fn, TimeCode tc)
			{
				// RenderCacheImage reuses Image only while Path and TC both still equal the clip's
				// current full file name and the requested time code. A scrubbed frame or a
				// relinked file therefore forces a new render.
				Image = image;
				Path = fn;
				TC = tc;
			}
		}

        /// <summary>
        /// Memory cache
        /// </summary>
		private Dictionary<Guid, ImageCacheItem> ImageCache = new Dictionary<Guid, ImageCacheItem>();

        /// <summary>   Dictionary holds ListViewItem-objects by clip-id. </summary>
		private Dictionary<Guid, ListViewItem> ClipLVItems = new Dictionary<Guid, ListViewItem>();

        /// <summary>   The offline cache. </summary>
		private Dictionary<String, DateTime> OfflineCache = new Dictionary<String, DateTime>();

        /// <summary>   The delay update clip bin index. </summary>
		private List<Int32> DelayUpdateClipBinIndex = new List<Int32>();

        /// <summary>   The sorter. </summary>
		private ItemSorter Sorter = new ItemSorter();

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Constructor. </summary>
		/// -------------------------------------------------------------------------------------------------

		public MediaBinListViewControl()
		{
			// Only builds the child controls. Column services, sorter wiring, bin linking and
			// singleton subscriptions are set up in EndInit, so a control that never receives
			// EndInit has no columns and never runs the idle pipeline.
			InitializeComponent();
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Releases links and event handlers. </summary>
		/// -------------------------------------------------------------------------------------------------

		private void PrvDispose()
		{
			// Set first so that the property setters below see PrvDisposing and skip
			// UpdateClipsLinking and NeedAsyncUpdateListViewItems while their links are being
			// cleared.
			PrvDisposing = true;
			// With Sorter null, SortColumnIndex and SortColumnOrder fall back to 0 and
			// SortOrder.None, and SetColumnSorting no longer sorts.
			Sorter = null;
			mPrvColumnService = null;
			PubColumnService.Clear();
			ColumnService.Clear();
			// Detaches the comparer so the list view makes no further Compare calls into the
			// column services that were just cleared.
			listView.ListViewItemSorter = null;
			// Each of these goes through its property setter, which removes this control's
			// handlers from the old object before storing null. The friend view, bin and export
			// service stop calling back here.
			FriendListView = null;
			MediaBinService = null;
			MediaPlayback = null;
			MediaClipBin = null;
			ExportBinService = null;
			ExportClipRequest = null;
			MediaModifiedCommand = null;
			MediaProperty = null;
			// Clearing the private delegate fields drops every external subscriber of ContextMenu,
			// SelectionChanged, DrawImage, Paste, OpenMedia and WaitingChanged at once.
			PrvSelectionChanged = null;
			PrvDrawImage = null;
			PrvContextMenu = null;
			PrvPaste = null;
			PrvOpenMedia = null;
			PrvWaitingChanged = null;
			// The idle event is reached through the type and the property event through the
			// singleton instance. Both outlive this control and would keep calling into it until
			// unsubscribed.
			MedullaSingletonComponentClr.Idle -= MedullaSingleton_Idle;
			MediaSingletonComponent.Singleton.PropertyChanged -= MediaSingleton_PropertyChanged;
			// The cached thumbnails are released with the control.
			ClearImageCache();
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Begins initialization. </summary>
		/// -------------------------------------------------------------------------------------------------

		public void BeginInit()
		{
			// While Initialized is false, the setters of MediaBinService, MediaClipBin,
			// ExportBinService and ClipsLinkedTo store values without relinking.
			// Designer-generated property assignments then cannot run half-initialized updates.
			Initialized = false;
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Ends initialization. </summary>
		/// -------------------------------------------------------------------------------------------------

		public void EndInit()
		{
			// Setup runs in a fixed order: column services first, then sorter wiring, view mode,
			// checkboxes, bin linking and a deferred item fill. The singleton subscriptions come
			// last, so the idle handler never runs before the services exist.
			Initialized = true;
			// In the designer, no column services are created and no singleton events are hooked,
			// so nothing touches media.
			if (this.DesignMode == false)
			{
				// The built-in service is added before the public collection. Sorter.Column and
				// UpdateColumnText address columns by position in ColumnService.Columns.
				mPrvColumnService = new PrvColumnService();
				ColumnService.Add(mPrvColumnService);
				ColumnService.Add(PubColumnService);
				Sorter.Service = ColumnService;
				// An index of -1 means no insertion mark. DrawImageItem compares every item index
				// against this value.
				listView.InsertionMark.Index = -1;
				UpdateViewMode();
				UpdateSelecting();
				// Chooses which bin to display. Assigning MediaClipBin subscribes to its events
				// and queues a full item rebuild for the next idle pass.
				UpdateClipsLinking();
				// Sets the flag again in case linking picked the same bin, where the setter would
				// not have queued anything.
				NeedAsyncUpdateListViewItems();
				// Singleton property changes only invalidate the list, so displayed texts and
				// thumbnails repaint.
				MediaSingletonComponent.Singleton.PropertyChanged += MediaSingleton_PropertyChanged;
				MedullaSingletonComponentClr.Idle += MedullaSingleton_Idle;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Item sorter. </summary>
		/// -------------------------------------------------------------------------------------------------

		public class ItemSorter
			:	IComparer
		{

            /// <summary>
            /// order
            /// </summary>
			public SortOrder Order = SortOrder.Ascending;

            /// <summary>
            /// column
            /// </summary>
			public Int32 Column;           

            /// <summary>
            /// service
            /// </summary>
			public IListViewColumnService Service;

			/// -------------------------------------------------------------------------------------------------
			/// <summary>   Compare this object with another. </summary>
			/// 
			/// <param name="x">    The first item. </param>
			/// <param name="y">    The second item. </param>
			/// 
			/// <returns>   result of comparison. </returns>
			/// -------------------------------------------------------------------------------------------------
			
			public Int32 Compare(Object x, Object y)
			{
				// Orders list view items by one column through the combined column service. Equal
				// results fall through to the tie-breakers inside PrvColumnService for built-in
				// columns.
				Int32 LResult = 0;
				// The list view only passes ListViewItems, but any other object compares as equal
				// rather than throwing.
				if (!(x is ListViewItem))
				{
					return 0;
				}
				if (!(y is ListViewItem))
				{
					return 0;
				}
				ListViewItem LVI_X = (ListViewItem)x;
				ListViewItem LVI_Y = (ListViewItem)y;
				{
					// Every item's Tag holds its MediaClip. MakeLVI and SetLVItemTag set it when
					// items are created or reused.
					MediaClip clipX = (MediaClip)LVI_X.Tag;
					MediaClip clipY = (MediaClip)LVI_Y.Tag;
					// Column is a position in Service.Columns, not a built-in index. The row
					// indexes are passed as 0 because items are compared by their clips only.
					LResult = Service.CompareItem(Service.Columns[Column].ID, 0, clipX, 0, clipY);
				}
				// Any order other than Ascending negates the result, so SortOrder.None sorts
				// descending as well.
				if (Order != SortOrder.Ascending)
				{
					LResult = -LResult;
				}
				return LResult;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Column service of the built-in columns. </summary>
		/// -------------------------------------------------------------------------------------------------

		private class PrvColumnService
			: IListViewColumnService
		{
            /// <summary>   'file name' column ID. </summary>
			private static readonly Guid ID_Name = new Guid(0x861b786b, 0x5e13, 0x48ea, 0x81, 0xb6, 0xe2, 0x17, 0x17, 0xfa, 0x30, 0x29);

            /// <summary>   'path' column ID. </summary>
			private static readonly Guid ID_Path = new Guid(0x65813636, 0x0f97, 0x4097, 0x9a, 0x2f, 0x81, 0xa9, 0x18, 0xdd, 0x2a, 0xdc);

            /// <summary>   'resolution' column ID. </summary>
			private static readonly Guid ID_Resolution = new Guid(0x5e072124, 0x0a65, 0x42e4, 0xa3, 0x97, 0x0d, 0x44, 0x55, 0x31, 0x21, 0xfe);

            /// <summary>   'duration' column ID. </summary>
			private static readonly Guid ID_Duration = new Guid(0xabe81cb5, 0x7a07, 0x4147, 0xbc, 0xf2, 0xe9, 0x83, 0x6e, 0x69, 0x97, 0x8d);

            /// <summary>   'fps' column ID. </summary>
			private static readonly Guid ID_Fps = new Guid(0xf7b01ee6, 0x9402, 0x4af4, 0x91, 0x36, 0x25, 0x44, 0x3b, 0xc7, 0x69, 0x85);

            /// <summary>   'par' column ID. </summary>
			private static readonly Guid ID_Par = new Guid(0xe19aa585, 0xc62d, 0x4434, 0xae, 0xf3, 0x6a, 0xf3, 0xda, 0x89, 0x12,0x68);

            /// <summary>   Identifier for the 'source physical path' column. </summary>
            private static readonly Guid ID_SourcePath = new Guid(0x50b14b88, 0x774a, 0x4167, 0xa6, 0x62, 0x0f, 0x71, 0x4c, 0x30, 0x8b, 0xc2);

            /// <summary>   Identifier for the 'CutIn' column. </summary>
            private static readonly Guid ID_CutIN = new Guid(0x6187b53c, 0xe337, 0x4742, 0x99, 0x8e, 0xc5, 0x5a, 0xe7, 0x6d, 0xbd, 0xe1);

            /// <summary>   Identifier for the 'CutOut' column. </summary>
            private static readonly Guid ID_CutOUT = new Guid(0xd42d72ac, 0xa0cb, 0x4e52, 0xb9, 0x6b, 0xe7, 0x32, 0x16, 0xd5, 0x97, 0x3e);

            /// <summary>   Identifier for the time offset column. </summary>
            private static readonly Guid ID_TimeOffset = new Guid(0x7520a6ab, 0xef0e, 0x480b, 0xb8, 0x20, 0x37, 0x6f, 0x59, 0xc4, 0xd9,0x10);

            /// <summary>   Identifier for the camera type column. </summary>
            private static readonly Guid ID_CamereType = new Guid(0x6cfaf60d, 0x524f, 0x49d7, 0x84, 0x5c, 0x4e, 0x1c, 0x94, 0x84, 0x1e,0x4b);

            /// <summary>   Identifier for the framepack column. </summary>
            private static readonly Guid ID_FramePacking = new Guid(0x7a0cd365, 0x57cc, 0x4ef0, 0xa3, 0xf4, 0x4e, 0xff, 0xd0, 0x2e, 0x96, 0xa5);

            /// <summary>   Identifier for the spherical column. </summary>
            private static readonly Guid ID_Spherical = new Guid(0x778afc11, 0x0e9b, 0x44b0, 0xa7, 0x2a, 0x22, 0x6f, 0xfa, 0x9d, 0x8b,0x89);

            /// <summary>   Identifier for the interpupillary distance column. </summary>
            private static readonly Guid ID_IPD = new Guid(0x960dc97c, 0x05b0, 0x49d5, 0xbd, 0x81, 0xeb, 0x3d, 0x77, 0x22, 0x60, 0xcd);

            /// <summary>   Identifier for the recording date column. </summary>
            private static readonly Guid ID_RecordingDate = new Guid(0x50fd2d97, 0xf3c3, 0x405a, 0x80, 0xf0, 0xc4, 0x8f, 0xaf, 0x92, 0x7b, 0x73);

            /// <summary>   Identifier for the clip UUID column. </summary>
            private static readonly Guid ID_UUID = new Guid(0xb7e60b09, 0x71e5, 0x4a21, 0x98, 0x4b, 0xac, 0x0b, 0xec, 0x46, 0xb8,0x57);

            /// <summary>
            /// column dsc
            /// </summary>
			private ListViewColumnDsc[] ColumnDsc;

            /// <summary>
            /// map
            /// </summary> 
			private Dictionary<Guid, Int32> Map = new Dictionary<Guid, Int32>();

            /// ------------------------------------------------------------------------------------------------
            /// <summary>  Constructor. </summary>
            /// ------------------------------------------------------------------------------------------------
            
            public PrvColumnService()
			{
				// Entry i must match case i of GetText, because Map stores the array position and
				// GetText switches on it. The third argument is the default header width in pixels
				// that UpdateColumnText applies when it rebuilds headers.
				ColumnDsc = new[]
				{
                    new ListViewColumnDsc(Localize.Txt_Status_Name_7422BD323035441BA283237680AD7490, ID_Name, 120),
					new ListViewColumnDsc(Localize.Txt_Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3, ID_Path, 250),
					new ListViewColumnDsc(Localize.Txt_Status_Resolution_BF1E38441A4D4253B5CFC048356DDA65, ID_Resolution, 80),
					new ListViewColumnDsc(Localize.Txt_Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888, ID_Duration, 80),
					new ListViewColumnDsc(Localize.Txt_Unit_ShortFps_230AB11961204AB98A3C794A47E61755, ID_Fps, 60),
					new ListViewColumnDsc(Localize.Txt_Unit_ShortPar_8FA0A5EDC5F64FC38C2D6691D452473A, ID_Par, 60),
					new ListViewColumnDsc(Localize.Txt_Status_SourcePath_34E9B0A06A5847A9A765DDABC0FCEBE9, ID_SourcePath, 160),
					new ListViewColumnDsc(Localize.Txt_Status_CutIn_21D24A5643A749AA8D99F25D0490445B, ID_CutIN, 80),
					new ListViewColumnDsc(Localize.Txt_Status_CutOut_788B2384E756456480D5579D4236E5EA, ID_CutOUT, 80),
					new ListViewColumnDsc(Localize.Txt_Standard_TimeOffset_8B3BEE51905940B1AAA2BA810B375DA0, ID_TimeOffset, 80),
					new ListViewColumnDsc(Localize.Txt_Standard_CameraType_7A2A966E456841B7AD47B7129D30E0B6, ID_CamereType, 60),
					new ListViewColumnDsc(Localize.Txt_Standard_FramePacking_05864B5BA0B94E3D89857FE925953FF8, ID_FramePacking, 60),
					new ListViewColumnDsc(Localize.Txt_Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC, ID_Spherical, 60),
					new ListViewColumnDsc("IPD", ID_IPD, 60),
					new ListViewColumnDsc(Localize.Txt_Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F, ID_RecordingDate, 130),
					new ListViewColumnDsc("UUID", ID_UUID, 240),
				};
				// Map turns a column ID back into its array position for ItemText and CompareItem.
				// An ID that belongs to no entry here makes those lookups throw
				// KeyNotFoundException.
				for (Int32 i=0; i<ColumnDsc.Length; i++)
				{
                    Map.Add(ColumnDsc[i].ID, i);
				}
			}
			/// <summary>
			/// Compares frames by pixel area. For example, 1920x1080 (2073600) sorts after 1280x720
			/// (921600), and Size.Empty has area 0 and sorts first in ascending order.
			/// </summary>
			private static int Compare(Size A, Size B)
			{
				int AA = A.Width*A.Height;
				int BB = B.Width*B.Height;
				return AA.CompareTo(BB);
			}
			/// <summary>
			/// Builds display text such as "1920x1080i" for interlaced and "1280x720p" for
			/// progressive video. It is empty when there is no video stream info or the size is
			/// empty.
			/// </summary>
			private string GetText_VidSize(MediaClip clip)
			{
				if ((clip.VideoStreamInf == null) || (clip.VideoStreamInf.Size == Size.Empty))
				{
					return "";
				}
				return string.Format("{0}x{1}{2}",
						    clip.VideoStreamInf.Size.Width,
						    clip.VideoStreamInf.Size.Height,
						    clip.VideoStreamInf.Interlaced ? "i" : "p"
					    );
			}
			/// <summary>
			/// Gives the resolution column a numeric sort key. As text, "1280x720p" would sort
			/// before "720x576i" because '1' &lt; '7', but by area 921600 is larger than 414720.
			/// </summary>
			private Size GetVidSize(MediaClip clip)
			{
				if (clip.VideoStreamInf == null)
				{
					return Size.Empty;
				}
				else
				{
					return clip.VideoStreamInf.Size;
				}
			}
			/// <summary>
			/// Formats the stream duration with the application-wide TimeCodeFormat from the media
			/// singleton. Clips without video info show an empty cell.
			/// </summary>
			private string GetText_VidDuration(MediaClip clip)
			{
				if (clip.VideoStreamInf == null)
				{
					return "";
				}
				else
				{
					return MedullaMedia.SmpteTimeCodeTextFrom(clip.VideoStreamInf.Duration, MediaSingletonComponent.Singleton.TimeCodeFormat);
				}
			}
			/// <summary>
			/// Prints the frame rate with three decimals, so a rate of 29.97003 shows as "29.970".
			/// Disabled or invalid rationals and non-positive rates give an empty cell.
			/// </summary>
			private string GetText_VidRate(MediaClip clip)
			{
				string LResult = "";
				if ((clip.VideoStreamInf == null) || Rational.IsDisabledOrInvalid(clip.VideoStreamInf.FrameRate))
				{
					return "";
				}
				double rate = clip.VideoStreamInf.FrameRate.Rate;
				if (rate > 0)
				{
					LResult = rate.ToString("0.000");
				}
				return LResult;
			}
			/// <summary>
			/// Same formatting as the frame rate, applied to the pixel aspect ratio: square pixels
			/// show as "1.000".
			/// </summary>
			private string GetText_PAR(MediaClip clip)
			{
				String LResult = "";
				if ((clip.VideoStreamInf == null) || Rational.IsDisabledOrInvalid(clip.VideoStreamInf.PixelAspectRatio))
				{
					return "";
				}
				double rate = clip.VideoStreamInf.PixelAspectRatio.Rate;
				if (rate > 0)
				{
					LResult = rate.ToString("0.000");
				}
				return LResult;
			}
			/// <summary>
			/// Shows the cut-in in source time code. The clip's offset time code is added only when
			/// that offset is valid, otherwise the raw cut-in is formatted.
			/// </summary>
			private string GetText_CutIn(MediaClip clip)
			{
				TimeCode OfstTC = clip.CutInTimeCode;
				if (TimeCode.IsDisabledOrInvalid(clip.OffsetTimeCode) == false)
				{
					OfstTC += clip.OffsetTimeCode;
				}
				return MedullaMedia.SmpteTimeCodeTextFrom(OfstTC, MediaSingletonComponent.Singleton.TimeCodeFormat);
			}
			private string GetText_CutOut(MediaClip clip)
			{
				// Works on the local OfstTC, not on clip.CutOutTimeCode, before formatting it.
				TimeCode OfstTC = clip.CutOutTimeCode;
				if (TimeCode.IsDisabledOrInvalid(OfstTC) == false)
				{
					// Backs the out point off by one frame step, so the column shows the last
					// frame before the stored cut-out. ImageDisplayInOutTC and TimeRangeText apply
					// the same correction.
					OfstTC.Value -= OfstTC.Step;
				}
				if (TimeCode.IsDisabledOrInvalid(clip.OffsetTimeCode) == false)
				{
					OfstTC += clip.OffsetTimeCode;
				}
				return MedullaMedia.SmpteTimeCodeTextFrom(OfstTC, MediaSingletonComponent.Singleton.TimeCodeFormat);
			}
			private string GetText_OffsetTimeCode(MediaClip clip)
			{
				return MedullaMedia.SmpteTimeCodeTextFrom(clip.OffsetTimeCode, MediaSingletonComponent.Singleton.TimeCodeFormat);
			}
			/// <summary>
			/// The Name column shows the output file name without its extension. The source file
			/// name appears only in the Path and SourcePath columns.
			/// </summary>
			private string GetText_Title(MediaClip clip)
			{
				return Path.GetFileNameWithoutExtension(clip.OutputFileName);
			}
			/// <summary>
			/// Maps the camera-type Guid property to localized text. A missing property or an
			/// unknown Guid gives an empty cell.
			/// </summary>
			private string GetText_CameraType(MediaClip clip)
			{
				String LResult = "";
                if (clip.Properties.ContainsKey(MediaParam.ValueType_CameraTypeProperty))
                {
                    Guid cameraType = (Guid)clip.Properties[MediaParam.ValueType_CameraTypeProperty];
					if (cameraType == MediaParam.CameraType_Standard)
					{
						LResult = Localize.Txt_Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7;
					}
					else
					if (cameraType == MediaParam.CameraType_Spherical)
					{
						LResult = Localize.Txt_Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC;
					}
				}
				return LResult;
			}
			/// <summary>
			/// Maps the frame-packing Guid to Standard, Left/Right or Top/Bottom text. Any other
			/// value leaves the cell empty.
			/// </summary>
			private string GetText_FramePacking(MediaClip clip)
			{
				String LResult = "";
                if (clip.Properties.ContainsKey(MediaParam.ValueType_FramePackingProperty))
                {
                    Guid framePacking = (Guid)clip.Properties[MediaParam.ValueType_FramePackingProperty];
					if (framePacking == MediaParam.FramePacking_Standard)
					{
						LResult = Localize.Txt_Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7;
					}
					else
					if (framePacking == MediaParam.FramePacking_S3D_SideBySide)
					{
						LResult = Localize.Txt_Standard_Left_Right_EE80BD8D831D431692F6275561A356FF;
					}
					else
					if (framePacking == MediaParam.FramePacking_S3D_TopBottom)
					{
						LResult = Localize.Txt_Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146;
					}
				}
				return LResult;
			}
			/// <summary>
			/// Converts the capture metric's longitude and latitude from radians to whole degrees.
			/// For example, Longitude π/2 and Latitude 0 give "90° 0°".
			/// </summary>
			private string GetText_Sphere(MediaClip clip)
			{
				String LResult = "";
				if (clip.Properties.ContainsKey(MediaParam.ValueType_SphericalVideoCaptureMetricProperty))
				{
					SphericalVideoCaptureMetric sphericalMetrix = (SphericalVideoCaptureMetric)clip.Properties[MediaParam.ValueType_SphericalVideoCaptureMetricProperty];
					LResult = String.Format("{0}° {1}°",
						Math.Round(sphericalMetrix.Longitude * 180.0/Math.PI),
						Math.Round(sphericalMetrix.Latitude * 180.0/Math.PI)
						);
				}
				return LResult;
			}
			/// <summary>
			/// The stored float is multiplied by 1000 and rounded, so 0.064 shows as "64".
			/// </summary>
			private string GetText_IPD(MediaClip clip)
			{
				String LResult = "";
				if (clip.Properties.ContainsKey(MediaParam.ValueType_InterpupillaryDistanceProperty))
				{
					float distance = (float)clip.Properties[MediaParam.ValueType_InterpupillaryDistanceProperty];
					LResult = Math.Round(distance*1000).ToString();
				}
				return LResult;
			}
			/// <summary>
			/// Shows the capture time converted to local time, followed by the capture's own GMT
			/// offset text. It is empty when there is no file info or the date is disabled or
			/// invalid.
			/// </summary>
			private string GetText_CaptureDate(MediaClip clip)
			{
				if (clip.MediaFileInf == null || MedullaDateTime.IsDisabledOrInvalid(clip.MediaFileInf.CaptureDateTime))
				{
					return "";
				}
				System.DateTime dt = clip.MediaFileInf.CaptureDateTime.ToLocaleDateTime();
				return dt.ToShortDateString()
					+ " "
					+ dt.ToLongTimeString()
					+ " "
					+ clip.MediaFileInf.CaptureDateTime.GmtOffsetText();
			}
			/// <summary>
			/// Dispatches on the array position from the constructor. Index 1 shows only the
			/// directory of FileName, index 6 the full FileName, and index 15 the clip GID in upper
			/// case. Any other index gives "".
			/// </summary>
			private string GetText(int columnIndex, MediaClip Clip)
			{
				String LResult = "";
				switch (columnIndex)
				{
					case 0:
						LResult = GetText_Title(Clip);
						break;
					case 1:
						LResult = Path.GetDirectoryName(Clip.FileName);
						break;
					case 2:
						LResult = GetText_VidSize(Clip);
						break;
					case 3:
						LResult = GetText_VidDuration(Clip);
						break;
					case 4:
						LResult = GetText_VidRate(Clip);
						break;
					case 5:
						LResult = GetText_PAR(Clip);
						break;
					case 6:
						LResult = Clip.FileName;
						break;
					case 7:
						LResult = GetText_CutIn(Clip);
						break;
					case 8:
						LResult = GetText_CutOut(Clip);
						break;
					case 9:
						LResult = GetText_OffsetTimeCode(Clip);
						break;
					case 10:
						LResult = GetText_CameraType(Clip);
						break;
					case 11:
						LResult = GetText_FramePacking(Clip);
						break;
					case 12:
						LResult = GetText_Sphere(Clip);
						break;
					case 13:
						LResult = GetText_IPD(Clip);
						break;
					case 14:
						LResult = GetText_CaptureDate(Clip);
						break;
					case 15:
						LResult = Clip.GID.ToString().ToUpper();
						break;
					default:
						break;
				}
				return LResult;
			}
			/// <summary>
			/// Returns the internal array itself, not a copy.
			/// </summary>
			public ListViewColumnDsc[] Columns
			{
				get
				{
					return ColumnDsc;
				}
			}
			/// <summary>
			/// The row index is ignored. The handle must be a MediaClip, otherwise the cast throws.
			/// </summary>
			public string ItemText(Guid columnID, int index, Object handle)
			{
				MediaClip item = (MediaClip)handle;
				return GetText(Map[columnID], item);
			}
			/// <summary>
			/// The resolution column compares by pixel area through GetVidSize. Every other column
			/// compares its display text with string.Compare, which is culture-sensitive and
			/// case-sensitive.
			/// </summary>
			private Int32 CompareItem(Int32 columnIndex, MediaClip clipA, MediaClip clipB)
			{
				Int32 LResult = 0;
				switch (columnIndex)
				{
				case 2:
					LResult = Compare(GetVidSize(clipA), GetVidSize(clipB));
					break;
				default:
					LResult = string.Compare(GetText(columnIndex, clipA), GetText(columnIndex, clipB));
					break;
				}
				return LResult;
			}
			/// <summary>
			/// Ties on the chosen column are broken by the full source path (index 6) and then by
			/// the cut-in text (index 7). Two cuts from the same file are therefore ordered by
			/// their cut-in.
			/// </summary>
			public Int32 CompareItem(Guid columnID, int indexA, object itemA, int indexB, object itemB)
			{			
				Int32 LResult = 0;
				Int32 OwnerColumnIndex = Map[columnID];
				MediaClip clipA = (MediaClip)itemA;
				MediaClip clipB = (MediaClip)itemB;
				LResult = CompareItem(OwnerColumnIndex, clipA, clipB);
				if (LResult == 0)
				{
					LResult = CompareItem(6, clipA, clipB);
				}
				if (LResult == 0)
				{
					LResult = CompareItem(7, clipA, clipB);
				}
				return LResult;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Draw image event arguments. </summary>
		/// -------------------------------------------------------------------------------------------------

		public class DrawImageEventArgs
			: EventArgs
		{
			/// <summary>
			/// Bounds is the whole area to draw in. ImageBounds starts equal to it, and the drawer
			/// narrows it to where the frame actually landed.
			/// </summary>
			public Rectangle Bounds;
			public Rectangle ImageBounds;
			public Graphics Graphics;
			public ListViewItem Item;
			public MediaClip Clip;
			/// <summary>
			/// The time code of the frame to draw: the scrub position while hovering, otherwise the
			/// cut-in or the fallback frame from GetImageDisplayTC.
			/// </summary>
			public TimeCode TC;
			/// <summary>
			/// RenderCacheImage reads this after drawing. True paints the offline placeholder,
			/// while false copies ImageBounds out of the target bitmap into the cache. A DrawImage
			/// handler that draws nothing must set it to true.
			/// </summary>
			public Boolean Offline;
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Item event arguments. </summary>
		/// -------------------------------------------------------------------------------------------------

		public class ItemEventArgs
			: EventArgs
		{
			/// <summary>
			/// The screen position at which a context menu should open. OnContextMenu(Point)
			/// callers pass coordinates already converted with PointToScreen.
			/// </summary>
			public Point Position;
			public MediaClip[] Clips;
			public Boolean Cancel;

			/// <summary>
			/// Clips are the affected clips. For the context menu these are the list view's
			/// highlighted items, not the bin's checked SelectedClips.
			/// </summary>
			public ItemEventArgs(MediaClip[] clips)
			{
				Clips = clips;
			}
			/// <summary>
			/// Wraps a single clip in a one-element array so handlers always receive an array.
			/// </summary>
			public ItemEventArgs(MediaClip clip)
				: this(new MediaClip[] { clip })
			{
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Paste event arguments. </summary>
		/// -------------------------------------------------------------------------------------------------

		public class PasteEventArgs
			: EventArgs
		{
			/// <summary>
			/// Clipboard form of dropped clips, created by the drag source through
			/// CreateClipboardData. OnPaste is raised only when this is not null.
			/// </summary>
			public ClipboardValueSetData CB;
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Open media arguments. </summary>
		/// -------------------------------------------------------------------------------------------------

		public class OpenMediaArgs
			: EventArgs
		{
			/// <summary>
			/// A handler fills Media and NeedCloseMedia. If Media stays null, TryOpenMedia reports
			/// failure and DefaultDrawImage marks the clip offline.
			/// </summary>
			public MediaClip Clip;
			public ISuperMedia Media;
			public Boolean NeedCloseMedia;
		}

		// 
		//  E V E N T S
		// 

        /// <summary>   The context menu. </summary>
		private EventHandler<ItemEventArgs> PrvContextMenu;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Event queue for all listeners interested in ContextMenu events. </summary>
        /// -------------------------------------------------------------------------------------------------
        
        public event EventHandler<ItemEventArgs> ContextMenu
		{
			add
			{
				// Handlers are stored in the private field rather than an automatic event, so
				// PrvDispose can drop all subscribers by nulling that field. The other events
				// below follow the same pattern.
				PrvContextMenu += value;
			}
			remove
			{
				PrvContextMenu -= value;
			}
		}

        /// <summary>   The selection changed. </summary>
		private EventHandler PrvSelectionChanged;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Event queue for all listeners interested in SelectionChanged events. </summary>
        /// -------------------------------------------------------------------------------------------------
        
        public event EventHandler SelectionChanged
		{
			add
			{
				// Subscribers are also notified from the idle pass through
				// OnInteliSelectionChanged. A linked friend control listens here to mirror this
				// selection.
				PrvSelectionChanged += value;
			}
			remove
			{
				PrvSelectionChanged -= value;
			}
		}

        /// <summary>   The draw image. </summary>
		private EventHandler<DrawImageEventArgs> PrvDrawImage;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Event queue for all listeners interested in DrawImage events. </summary>
        /// -------------------------------------------------------------------------------------------------
        
        public event EventHandler<DrawImageEventArgs> DrawImage
		{
			add
			{
				// A handler replaces DefaultDrawImage entirely. RenderCacheImage calls
				// DefaultDrawImage only when no handler is attached.
				PrvDrawImage += value;
			}
			remove
			{
				PrvDrawImage -= value;
			}
		}	
		
		/// <summary>
		/// event when select file for next cut
		/// </summary>
		private EventHandler<PasteEventArgs> PrvPaste;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Event queue for all listeners interested in Paste events. </summary>
        /// -------------------------------------------------------------------------------------------------

        public event EventHandler<PasteEventArgs> Paste
		{
			add
			{
				// When a handler is attached, drops of clips from another source go through this
				// event instead of the built-in clone-and-insert path.
				PrvPaste += value;
			}
			remove
			{
				PrvPaste -= value;
			}
		}

        /// <summary>   The open media. </summary>
		private EventHandler<OpenMediaArgs> PrvOpenMedia;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Event queue for all listeners interested in OpenMedia events. </summary>
        /// -------------------------------------------------------------------------------------------------
        
        public event EventHandler<OpenMediaArgs> OpenMedia
		{
			add
			{
				// When a handler is attached, TryOpenMedia ignores the file name and takes
				// whatever media the handler supplies.
				PrvOpenMedia += value;
			}
			remove
			{
				PrvOpenMedia -= value;
			}
		}

		/// <summary>   The waiting changed. </summary>
		private EventHandler PrvWaitingChanged;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Event queue for all listeners interested in WaitingChanged events. </summary>
        /// -------------------------------------------------------------------------------------------------
        
        [Description("Property 'Waiting' modified")]
		public event EventHandler WaitingChanged
		{
			add
			{
				PrvWaitingChanged += value;
			}
			remove
			{
				PrvWaitingChanged -= value;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Executes the selection changed action. </summary>
		/// 
		/// <param name="e">    Event information. </param>
		/// -------------------------------------------------------------------------------------------------

		public void OnSelectionChanged(EventArgs e)
		{
			// Public, so owners can raise SelectionChanged themselves. The control's own path goes
			// through OnInteliSelectionChanged.
			if (PrvSelectionChanged != null)
			{
				PrvSelectionChanged(this, e);
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Executes the inteli selection changed action. </summary>
		/// -------------------------------------------------------------------------------------------------

		private void OnInteliSelectionChanged()
		{
			// Called by the idle pass, the friend-view sync, MarkAll and MarkCheckedItems, so
			// subscribers hear about a changed highlight at most once per pass.
			if (PrvSelectionChanged != null)
			{
				OnSelectionChanged(EventArgs.Empty);
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Executes the draw image action. </summary>
		/// 
		/// <param name="e">    Draw image event information. </param>
		/// -------------------------------------------------------------------------------------------------

		public void OnDrawImage(DrawImageEventArgs e)
		{
			// A throwing DrawImage handler is logged through Medulla.DebugException and does not
			// stop the paint. The event args keep whatever the handler had written before it
			// threw.
			try
			{
				if (PrvDrawImage != null)
				{
					PrvDrawImage.Invoke(this, e);
				}
			}
			catch (Exception EX)
			{
				Medulla.DebugException(EX);
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Executes the context menu action. </summary>
		/// 
		/// <param name="e">    Item event information. </param>
		/// -------------------------------------------------------------------------------------------------

		public void OnContextMenu(ItemEventArgs e)
		{
			if (PrvContextMenu != null)
			{
				PrvContextMenu(this, e);
			}
		}

		
		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Executes the context menu action. </summary>
		/// 
		/// <param name="Position"> The position. </param>
		/// -------------------------------------------------------------------------------------------------

		private void OnContextMenu(Point Position)
		{
			// Builds the event from the current list view selection and attaches the screen
			// position.
			ItemEventArgs Args = new ItemEventArgs(GetLVSelectedClipArray());
			Args.Position = Position;
			OnContextMenu(Args);
		}

		
		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Executes the paste action. </summary>
		/// 
		/// <param name="e">    Paste event information. </param>
		/// -------------------------------------------------------------------------------------------------

		public void OnPaste(PasteEventArgs e)
		{
            if (PrvPaste != null)
            {
                PrvPaste(this, e);
            }
		}

		
		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Executes the open media request. </summary>
		/// 
		/// <param name="e">    Open media information. </param>
		/// -------------------------------------------------------------------------------------------------

		public void OnOpenMedia(OpenMediaArgs e)
		{
            if (PrvOpenMedia != null)
            {
                PrvOpenMedia(this, e);
            }
		}

		
		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Executes the waiting changed action. </summary>
		/// 
		/// <param name="e">    Event information. </param>
		/// -------------------------------------------------------------------------------------------------

		public void OnWaitingChanged(EventArgs e)
		{
            if (PrvWaitingChanged != null)
            {
                PrvWaitingChanged(this, e);
            }
		}

        /// <summary>   The media bin service. </summary>
		private MediaBinComponent MMediaBinService = null;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the media bin service. </summary>
        /// 
        /// <value> The media bin service. </value>
        /// -------------------------------------------------------------------------------------------------

		[DefaultValue(typeof(MediaBinComponent), "null")]
		[Category("Linking")]
        public MediaBinComponent MediaBinService
		{
			get
			{
				return MMediaBinService;
			}
			set
			{
				// Relinking only happens once initialization is complete, outside disposal and
				// outside the designer. With an ExportBinService present and ClipsLinkedTo set to
				// an Auto mode, this service is not the bin that gets displayed.
				if (MMediaBinService != value)
				{
					MMediaBinService = value;
					if (Initialized && PrvDisposing==false && this.DesignMode==false)
					{
						UpdateClipsLinking();
					}
				}
			}
		}

        /// <summary>   The media playback. </summary>
		private MediaPlaybackComponent MMediaPlayback = null;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the media playback. </summary>
        /// 
        /// <value> The media playback. </value>
        /// -------------------------------------------------------------------------------------------------

		[Category("Linking")]
		[DefaultValue(typeof(MediaPlaybackComponent), "null")]
        public MediaPlaybackComponent MediaPlayback
		{
			get
			{
				return MMediaPlayback;
			}
			set
			{
				// Used only for toggling playback on Space, so it needs no relinking.
				MMediaPlayback = value;
			}
		}

        /// <summary>   The media clip bin. </summary>
		private MediaBinComponent MMediaClipBin;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the media bin whose clips are shown. </summary>
        /// <value> The media clip bin. </value>
        /// -------------------------------------------------------------------------------------------------
        
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MediaBinComponent MediaClipBin
		{
			get
			{
				return MMediaClipBin;
			}
			set
			{
				if (MMediaClipBin != value)
				{
					// The old bin's handlers are removed before the new bin's are added, so a bin
					// never calls two handlers into the same control.
					if (MMediaClipBin != null)
					{
						MMediaClipBin.BinClipsChanged -= MMediaClipBin_BinClipsChanged;
						MMediaClipBin.SelectedClipsChanged -= MMediaClipBin_SelectedClipsChanged;
						MMediaClipBin.CaretClipChanged -= MMediaClipBin_CaretClipChanged;
						MMediaClipBin.ClipPropertyChanged -= MMediaClipBin_ClipPropertyChanged;
					}
					MMediaClipBin = value;
					if (MMediaClipBin != null)
					{
						MMediaClipBin.BinClipsChanged += MMediaClipBin_BinClipsChanged;
						MMediaClipBin.SelectedClipsChanged += MMediaClipBin_SelectedClipsChanged;
						MMediaClipBin.CaretClipChanged += MMediaClipBin_CaretClipChanged;
						MMediaClipBin.ClipPropertyChanged += MMediaClipBin_ClipPropertyChanged;
					}
					if (Initialized && PrvDisposing == false && this.DesignMode == false)
					{
						// A new bin does not rebuild the items immediately. The rebuild happens in
						// AsyncUpdateBinSelection during the next idle pass.
						NeedAsyncUpdateListViewItems();
					}
				}
			}
		}
		/// <summary>
		/// Queues the clip's bin position for AsynUpdateItems. A clip not found gives -1, which
		/// AsynUpdateItems leaves in the queue without using.
		/// </summary>
		private void MMediaClipBin_ClipPropertyChanged(object sender, MediaClipEventArgs e)
		{
			if (Initialized)
			{
				if (DisableNotifyCount == 0)
				{
					AddDelayUpdateClipBinIndex(BinClips.IndexOf(e.Clip));
				}
			}
		}
		private void MMediaClipBin_CaretClipChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				if (DisableNotifyCount == 0)
				{
					// Only sets a flag. AsyncUpdateBinSelection moves the focus to the caret item
					// on the next idle pass.
					NeedAsyncUpdateCaret();
				}
			}
		}
		private void MMediaClipBin_SelectedClipsChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				if (DisableNotifyCount == 0)
				{
					// Applied immediately. UpdateListViewSelection raises DisableNotifyCount
					// itself, so the list view events it triggers are not sent back to the bin.
					UpdateListViewSelection();
				}
			}
		}
		private void MMediaClipBin_BinClipsChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				if (DisableNotifyCount == 0)
				{
                    // An emptied bin clears the items and caret at once. Any other change to the
                    // clip list is queued for the next idle pass.
                    if (MMediaClipBin.BinClips.Count == 0)
					{
						UpdateListViewItems();
						UpdateListViewCaret();
					}
					else
					{
						NeedAsyncUpdateListViewItems();
						NeedAsyncUpdateCaret();
					}
				}
			}
		}

        /// <summary>   The export bin service. </summary>
		private MediaExportBinServiceComponent MExportBinService = null;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the mediaexport context. </summary>
        /// 
        /// <value> The mediaexport context. </value>
        /// -------------------------------------------------------------------------------------------------

		[Category("Linking")]
		[DefaultValue(typeof(MediaExportBinServiceComponent), "null")]
        public MediaExportBinServiceComponent ExportBinService
		{
			get
			{
				return MExportBinService;
			}
			set
			{
				if (MExportBinService != value)
				{
					if (MExportBinService != null)
					{
						// ExportClipRequest follows the export service only while it still points
						// at the old service or is null. A request set separately by the owner is
						// kept.
						if (ExportClipRequest == MExportBinService)
						{
							ExportClipRequest = null;
						}
						MExportBinService.SourceClipsChanged -= MExportContext_SourceClipsChanged;
						MExportBinService.TargetClipsChanged -= MExportContext_TargetClipsChanged;
						MExportBinService.TranscodeRequiredChanged -= MExportContext_TranscodeRequiredChanged;
					}
					MExportBinService = value;
					if (MExportBinService != null)
					{
						if (ExportClipRequest == null)
						{
							ExportClipRequest = MExportBinService;
						}
						MExportBinService.SourceClipsChanged += MExportContext_SourceClipsChanged;
						MExportBinService.TargetClipsChanged += MExportContext_TargetClipsChanged;
						MExportBinService.TranscodeRequiredChanged += MExportContext_TranscodeRequiredChanged;
					}
					if (Initialized && PrvDisposing == false && this.DesignMode == false)
					{
						UpdateClipsLinking();
					}
				}
			}
		}
		private void MExportContext_TranscodeRequiredChanged(object sender, EventArgs e)
		{
			// Only the Transcode styles color items by TranscodeRequired, so other styles ignore
			// this event.
			if (Style == MediaBinListViewStyle.TranscodeSource || Style == MediaBinListViewStyle.TranscodeTarget)
			{
				if (Initialized && PrvDisposing == false && this.DesignMode == false)
				{
					if (DisableNotifyCount == 0)
					{
						// Recolors existing items in place, or redraws all virtual items.
						UpdateTranscodeRequired();
					}
				}
			}
		}
		private void MExportContext_TargetClipsChanged(object sender, EventArgs e)
		{
			if (Initialized && PrvDisposing == false && this.DesignMode == false)
			{
				// Either export bin may have been replaced, so the displayed bin is chosen again.
				UpdateClipsLinking();
			}
		}
		private void MExportContext_SourceClipsChanged(object sender, EventArgs e)
		{
			if (Initialized && PrvDisposing==false && this.DesignMode==false)
			{
				UpdateClipsLinking();
			}
		}

        /// <summary>
        /// clips linked to
        /// </summary>
        public enum BinClipLinking
        {
            /// <summary>
            /// Shows ExportBinService.SourceMediaBin, or MediaBinService when there is no export
            /// service. Unknown values fall back to this case in UpdateClipsLinking.
            /// </summary>
            AutoSourceClips,
            /// <summary>
            /// Shows ExportBinService.TargetMediaBin, or MediaBinService when there is no export
            /// service.
            /// </summary>
            AutoTargetClips,
            /// <summary>
            /// Always shows MediaBinService, even when an export service is linked.
            /// </summary>
            OnlyBinServiceClips
        };

        /// <summary>   The mediaservice clips linked to. </summary>
		private BinClipLinking MMediaServiceClipsLinkedTo = BinClipLinking.AutoSourceClips;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the clips linked to. </summary>
        /// 
        /// <value> The clips linked to. </value>
        /// -------------------------------------------------------------------------------------------------

        [DefaultValue(typeof(BinClipLinking), "AutoSourceClips")]
		[Category("Linking")]
		public BinClipLinking ClipsLinkedTo
		{
			get
			{
				return MMediaServiceClipsLinkedTo;
			}
			set
			{
				if (MMediaServiceClipsLinkedTo != value)
				{
					// Changing the mode relinks immediately once initialized, which may swap
					// MediaClipBin and queue a rebuild.
					MMediaServiceClipsLinkedTo = value;
					if (Initialized && PrvDisposing==false && this.DesignMode==false)
					{
						UpdateClipsLinking();
					}
				}
			}
		}

        /// <summary>   The friend list view. </summary>
		private MediaBinListViewControl MFriendListView = null;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the friend list view. </summary>
        /// 
        /// <value> The friend list view. </value>
        /// -------------------------------------------------------------------------------------------------

		[Category("Linking")]
		[DefaultValue(typeof(MediaBinListViewControl),"null")]
        public MediaBinListViewControl FriendListView
		{
			get
			{
				return MFriendListView;
			}
			set
			{
				// This control follows the friend's highlight, not the other way round. Each of
				// two controls must point at the other to mirror selections both ways.
				if (MFriendListView != value)
				{
					if (MFriendListView != null)
					{
						MFriendListView.SelectionChanged -= MFriendListView_SelectionChanged;
					}
					MFriendListView = value;
					if (MFriendListView != null)
					{
						MFriendListView.SelectionChanged += MFriendListView_SelectionChanged;
					}
				}
			}
		}
		/// <summary>
		/// Although named Need..., this applies the friend's selection at once, because
		/// NeedAsyncUpdateSelectionFromFriendListView calls the Asyn method directly.
		/// </summary>
		private void MFriendListView_SelectionChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				if (DisableNotifyCount == 0)
				{
					NeedAsyncUpdateSelectionFromFriendListView();
				}
			}
		}

        /// <summary>   The media modified command. </summary>
		private MedullaCommandComponentClr MMediaModifiedCommand = null;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the media modified command. </summary>
        /// 
        /// <value> The media modified command. </value>
        /// -------------------------------------------------------------------------------------------------

		[DefaultValue(typeof(MedullaCommandComponentClr), "")]
		[Category("Linking")]
        public MedullaCommandComponentClr MediaModifiedCommand
		{
			get
			{
				return MMediaModifiedCommand;
			}
			set
			{
				// Handlers move with the reference, so only the currently linked command refreshes
				// clips here.
				if (MMediaModifiedCommand != value)
				{
					if (MMediaModifiedCommand != null)
					{
						MMediaModifiedCommand.Command -= MMediaModifiedCommand_Command;
					}
					MMediaModifiedCommand = value;
					if (MMediaModifiedCommand != null)
					{
						MMediaModifiedCommand.Command += MMediaModifiedCommand_Command;
					}
				}
			}
		}
		private void MMediaModifiedCommand_Command(object sender, MedullaCommandComponentClr.CommandEventArgs e)
		{
			if (Initialized)
			{
				if (DisableNotifyCount == 0)
				{
					if (e.Args != null)
					{
						// The ValueSetObject wrapper is disposed after reading. Commands without
						// args or without an ID key are ignored.
						using (ValueSetObject Args = new ValueSetObject(e.Args))
						{
							if (Args.ContainsGuid(Medulla.ValueKey_ID))
							{
								Guid ClipID = Args.GetGuid(Medulla.ValueKey_ID);
								// The lock is the same one MedullaSingleton_Idle holds while it
								// drains AsynUpdateClipIDs, so this add and that drain cannot
								// interleave.
								Monitor.Enter(this);
								NeedAsynUpdateClip(ClipID);
								Monitor.Exit(this);
							}
						}
					}
				}
			}
		}

        /// <summary>   The media property. </summary>
		private MediaPropertyComponent MMediaProperty = null;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the media property. </summary>
        /// 
        /// <value> The media property. </value>
        /// -------------------------------------------------------------------------------------------------

		[Category("Linking")]
		[DefaultValue(typeof(MediaPropertyComponent),"")]
        public MediaPropertyComponent MediaProperty
		{
			get
			{
				return MMediaProperty;
			}
			set
			{
				// Receives the scrubbed time code when a hovered thumbnail is clicked
				// (SetClipCursorFromHovering).
				MMediaProperty = value;
			}
		}

        /// <summary>   The export clip request. </summary>
		private IMediaExportClipRequest MExportClipRequest;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the export clip request. </summary>
        /// 
        /// <value> The export clip request. </value>
        /// -------------------------------------------------------------------------------------------------

        [Category("Request")]
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMediaExportClipRequest ExportClipRequest
		{
			get
			{
				return MExportClipRequest;
			}
			set
			{
				if (MExportClipRequest != value)
				{
					// In the Transcode styles, ApplyStyleExportRequiredLVI asks it per clip
					// whether transcoding is needed.
					MExportClipRequest = value;
				}
			}
		}

        /// <summary>
        /// waiting
        /// </summary>
		private Boolean mWaiting = false;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets a value indicating whether an image is being rendered. </summary>
        /// <value> true if waiting, false if not. </value>
        /// -------------------------------------------------------------------------------------------------

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean Waiting
		{
			get
			{
				 return mWaiting;
			}
            private set
			{
				// WaitingChanged fires only on an actual change. RenderCacheImage sets the value
				// to true and back to false around each render.
				if (mWaiting != value)
				{
					mWaiting = value;
					OnWaitingChanged(EventArgs.Empty);
				}
			}
		}

        /// <summary>   The column service. </summary>
		private ListViewColumnServiceCollection ColumnService = new ListViewColumnServiceCollection();

        /// <summary>   The publication column service. </summary>
		private ListViewColumnServiceCollection PubColumnService = new ListViewColumnServiceCollection();

        /// <summary>   The private column service. </summary>
		private PrvColumnService mPrvColumnService = null;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets the additional column services. </summary>
        /// <value> The collection of list view column service. </value>
        /// -------------------------------------------------------------------------------------------------

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Collections.Generic.ICollection<IListViewColumnService> ListViewColumnService
		{
			get
			{
				// Owners add extra column services here. Their columns get headers on the next
				// UpdateColumnText that sees a changed column count.
				return PubColumnService;
			}
		}

        /// <summary>   Identifier for the save configuration. </summary>
		private Guid SaveConfigID = Guid.Empty;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the key under which the column layout is saved. </summary>
        /// <value> Unique identifier of the settings save. </value>
        /// -------------------------------------------------------------------------------------------------

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid SettingsSaveID
		{
			get
			{
				return SaveConfigID;
			}
			set
			{
				// Guid.Empty disables saving and loading the layout. Any other value becomes the
				// registry value name under Application.UserAppDataRegistry.
				SaveConfigID = value;
			}
		}

        /// <summary>   The style. </summary>
		private MediaBinListViewStyle mStyle = MediaBinListViewStyle.Standard;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the style. </summary>
        /// 
        /// <value> The style. </value>
        /// -------------------------------------------------------------------------------------------------

		[DefaultValue(typeof(MediaBinListViewStyle), "Standard")]
		[Category("PStyle")]
        public MediaBinListViewStyle Style
		{
			get
			{
				return mStyle;
			}
			set
			{
				// Only repaints. Item colors from ApplyStyleExportRequiredLVI change as items are
				// updated or when TranscodeRequiredChanged fires.
				if (mStyle != value)
				{
					mStyle = value;
					if (Initialized && PrvDisposing==false)
					{
						Invalidate();
					}
				}
			}
		}

        /// <summary>   The selecting. </summary>
		private MediaBinListViewSelecting mSelecting = MediaBinListViewSelecting.None;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the selecting. </summary>
        /// 
        /// <value> The selecting. </value>
        /// -------------------------------------------------------------------------------------------------

		[Category("PStyle")]
		[DefaultValue(typeof(MediaBinListViewSelecting), "None")]
        public MediaBinListViewSelecting Selecting
		{
			get
			{
				return mSelecting;
			}
			set
			{
				if (mSelecting != value)
				{
					mSelecting = value;
					// Applied immediately, even before EndInit, since it only toggles the list
					// view's CheckBoxes.
					UpdateSelecting();
				}
			}
		}

        /// <summary>   True to read only. </summary>
		private Boolean mReadOnly;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets a value indicating whether the read only. </summary>
        /// 
        /// <value> true if read only, false if not. </value>
        /// -------------------------------------------------------------------------------------------------

		[Category("PStyle")]
		[DefaultValue(false)]
        public Boolean ReadOnly
		{
			get
			{
				return mReadOnly;
			}
			set
			{
				// In this control it only blocks the Delete and Ctrl+A keys in listView_KeyUp.
				mReadOnly = value;
			}
		}

        /// <summary>   The gray text color. </summary>
		private Color mGrayTextColor = Color.Gray;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the color of the gray text. </summary>
        /// 
        /// <value> The color of the gray text. </value>
        /// -------------------------------------------------------------------------------------------------

        [DefaultValue(typeof(Color), "Gray")]
		[Description("Z.B. für einen nicht mehr gültigen Target-Clip"), Category("PStyle")]
		public Color GrayTextColor
		{
			get
			{
				return mGrayTextColor;
			}
			set
			{
				// Used for clips in TranscodeTarget style whose TranscodeRequired is true.
				mGrayTextColor = value;
			}
		}

        /// <summary>   The export text color. </summary>
		private Color mExportTextColor = Color.DarkRed;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the color of the export text. </summary>
        /// 
        /// <value> The color of the export text. </value>
        /// -------------------------------------------------------------------------------------------------
        
        [DefaultValue(typeof(Color), "DarkRed")]
		[Description("Z.B. für einen Source-Clip, der noch zu berechnen ist"), Category("PStyle")]
		public Color ExportTextColor
		{
			get
			{
				return mExportTextColor;
			}
			set
			{
				// Used for clips in TranscodeSource style whose TranscodeRequired is true.
				mExportTextColor = value;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>
		/// Gets or sets a value indicating whether the rename.
		/// </summary>
		/// <value>
		/// true if rename, false if not.
		/// </value>
		/// -------------------------------------------------------------------------------------------------
		[Category("PStyle")]
		[DefaultValue(typeof(Boolean), "false")]
		public Boolean AllowRename
		{
			get
			{
				// Renaming runs through listView_BeforeLabelEdit and listView_AfterLabelEdit,
				// which both need a linked bin.
				return this.listView.LabelEdit;
			}
			set
			{
				this.listView.LabelEdit = value;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets a value indicating whether the allow drop. </summary>
		/// 
		/// <value> true if allow drop, false if not. </value>
		/// -------------------------------------------------------------------------------------------------

		[DefaultValue(typeof(Boolean), "false")]
		[Category("PStyle")]
		public Boolean AllowDrop
		{
			get
			{
				// Applies to the inner list view, which receives all drag events.
				// listView_ItemDrag also checks this before starting a drag from here.
				return this.listView.AllowDrop;
			}
			set
			{
				this.listView.AllowDrop = value;
			}
		}

        /// <summary>
        /// enable hovering
        /// </summary>
		private Boolean mEnableHovering = true;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets a value indicating whether the enable hovering. </summary>
        /// 
        /// <value> true if enable hovering, false if not. </value>
        /// -------------------------------------------------------------------------------------------------

        [Category("PStyle")]
		[DefaultValue(true)]
		public Boolean EnableHovering
		{
			get
			{
				return mEnableHovering;
			}
			set
			{
				// Checked by UpdateHover. Scrubbing never happens in Details view, whatever this
				// value is.
				mEnableHovering = value;
			}
		}

        /// <summary>
        /// respect selected clips
        /// </summary>
		private Boolean mRespectSelectedClips = true;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets a value indicating whether the respect selected clips. </summary>
        /// 
        /// <value> true if respect selected clips, false if not. </value>
        /// -------------------------------------------------------------------------------------------------

        [DefaultValue(true)]
		[Category("PStyle")]
		public Boolean RespectSelectedClips
		{
			get
			{
				return mRespectSelectedClips;
			}
			set
			{
				// When true, thumbnails of clips whose Selected flag is false get a dark diagonal
				// hatch in DrawImageItem.
				mRespectSelectedClips = value;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the color of the fore. </summary>
		/// 
		/// <value> The color of the fore. </value>
		/// -------------------------------------------------------------------------------------------------
		
		[Category("Style")]
		[DefaultValue(typeof(Color), "Black")]
		public Color ForeColor
		{
			get
			{
				// Also the text color of unselected labels in DrawImageItem.
				return this.listView.ForeColor;
			}
			set
			{
				this.listView.ForeColor = value;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the color of the back. </summary>
		/// 
		/// <value> The color of the back. </value>
		/// -------------------------------------------------------------------------------------------------

		[DefaultValue(typeof(Color), "White")]
		[Category("Style")]
		public Color BackColor
		{
			get
			{
				return this.listView.BackColor;
			}
			set
			{
				this.listView.BackColor = value;
			}
		}

        /// <summary>   The image frame selected border color. </summary>
		private Color mImageFrameSelectedBorderColor = Color.Gold;

        /// <summary>   The image frame normal border color. </summary>
		private Color mImageFrameNormalBorderColor = Color.Black;

        /// <summary>   The image frame hover border color. </summary>
		private Color mImageFrameHoverBorderColor = Color.Gold;

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the color of the image frame selected border. </summary>
		/// 
		/// <value> The color of the image frame selected border. </value>
		/// -------------------------------------------------------------------------------------------------

		[Category("Style")]
		[DefaultValue(typeof(Color), "Gold")]
		public Color ImageFrameSelectedBorderColor
		{
			get
			{
				// Also the color of the 1-pixel frame drawn around a hovered thumbnail.
				return mImageFrameSelectedBorderColor;
			}
			set
			{
				mImageFrameSelectedBorderColor = value;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the color of the image frame normal border. </summary>
		/// 
		/// <value> The color of the image frame normal border. </value>
		/// -------------------------------------------------------------------------------------------------
		
		[Category("Style")]
		[DefaultValue(typeof(Color), "Black")]
		public Color ImageFrameNormalBorderColor
		{
			get
			{
				return mImageFrameNormalBorderColor;
			}
			set
			{
				mImageFrameNormalBorderColor = value;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the color of the image frame hover border. </summary>
		/// 
		/// <value> The color of the image frame hover border. </value>
		/// -------------------------------------------------------------------------------------------------
		
		[Category("Style")]
		[DefaultValue(typeof(Color), "Gold")]
		public Color ImageFrameHoverBorderColor
		{
			get
			{
				return mImageFrameHoverBorderColor;
			}
			set
			{
				// Colors the scrub line across a hovered item. A clip whose display range has zero
				// length gets a silver line instead.
				mImageFrameHoverBorderColor = value;
			}
		}

        /// <summary>
        /// supports icon view sorting
        /// </summary>
		private Boolean mSupportIconViewSorting = false;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets a value indicating whether the support icon view sorting. </summary>
        /// 
        /// <value> true if support icon view sorting, false if not. </value>
        /// -------------------------------------------------------------------------------------------------

        [Category("Style")]
		[DefaultValue(false)]
		public Boolean SupportIconViewSorting
		{
			get
			{
				return mSupportIconViewSorting;
			}
			set
			{
				// Read only when View is set: it decides whether the sorter stays attached in icon
				// views.
				mSupportIconViewSorting = value;
			}
		}

        /// <summary>
        /// small images
        /// </summary>
		private Boolean mSmallImages = false;

        /// -------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets the view. </summary>
        /// 
        /// <value> The view. </value>
        /// -------------------------------------------------------------------------------------------------

        [Category("Style")]
		public View View
		{
			get
			{
				// SmallIcon is emulated. The list view stays in LargeIcon and only mSmallImages
				// records the choice, so layoutTimer_Tick then picks 64x64 cells.
				if (mSmallImages)
				{
					return View.SmallIcon;
				}
				else
				{
					return this.listView.View;
				}
			}
			set
			{
				// Setting Details again also reapplies when the sorter had been detached, so the
				// call can be used to restore sorting.
				if (this.View != value || (value == View.Details && this.listView.ListViewItemSorter == null))
				{
					mSmallImages = (value == View.SmallIcon);
					this.listView.View = mSmallImages ? View.LargeIcon : value;
					// Sorting is attached in Details view, or in icon views when
					// SupportIconViewSorting is set. Otherwise the items keep bin order.
					this.listView.ListViewItemSorter = ((this.listView.View == View.Details) || SupportIconViewSorting) ? Sorter : null;
					if ((this.DesignMode == false) && Initialized)
					{
						// A view change sets the drawing mode, rebuilds the headers, schedules a
						// thumbnail relayout and resets PaintItemCount.
						UpdateViewMode();
						UpdateColumnText();
						layoutTimer.Start();
						PaintItemCount = 0;
						if (value == View.Details)
						{
							// Details view needs subitem texts, which UpdateLVI fills only in that
							// view. All clips are queued here, pass through UpdateClipItem, and
							// are refreshed by AsynUpdateItems.
							NeedAsynUpdateAllClips();
						}
					}
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the index of the sort column. </summary>
		/// <value> Index of the sort column. </value>
		/// -------------------------------------------------------------------------------------------------

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SortColumnIndex
		{
			get
			{
				// Returns 0 once PrvDispose has cleared the sorter.
				if (Sorter != null)
				{
					return Sorter.Column;
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (Sorter != null)
				{
					// Only stores the value. SetColumnSorting or listView_ColumnClick then update
					// the headers and sort.
					Sorter.Column = value;
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the sort order. </summary>
		/// <value> The sort column order. </value>
		/// -------------------------------------------------------------------------------------------------

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SortOrder SortColumnOrder
		{
			get
			{
				if (Sorter != null)
				{
					return Sorter.Order;
				}
				else
				{
					return SortOrder.None;
				}
			}
			set
			{
				if (Sorter != null)
				{
					Sorter.Order = value;
				}
			}
		}

        /// <summary>   Gets the clips of the linked bin. </summary>
        /// <value> The bin clips. </value>
        [Browsable(false)]
        public melveLia.MedullaClr.MediaClr.Service.IMediaClipCollection BinClips
		{
			get
			{
				// Null while no bin is linked. Most methods check this before touching items.
				if (MediaClipBin != null)
				{
					return MediaClipBin.BinClips;
				}
				return null;
			}
		}

        /// <summary>   Gets the selected clips of the linked bin. </summary>
        /// <value> The selected clips. </value>
        [Browsable(false)]
        public melveLia.MedullaClr.MediaClr.Service.IMediaClipCollection SelectedClips
		{
			get
			{
				if (MediaClipBin != null)
				{
					return MediaClipBin.SelectedClips;
				}
				return null;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the caret clip of the linked bin. </summary>
		/// <value> The clipof caret. </value>
		/// -------------------------------------------------------------------------------------------------

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MediaClip CaretClip
		{
			get
			{
				if (MediaClipBin != null)
				{
					return MediaClipBin.CaretClip;
				}
				return null;
			}
			set
			{
				if (MediaClipBin != null)
				{
					MediaClipBin.CaretClip = value;
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets a value indicating whether an item is selected. </summary>
		/// <value> true if item selected, false if not. </value>
		/// -------------------------------------------------------------------------------------------------

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Boolean ItemSelected
		{
			get
			{
				// Counts highlighted list view rows, not clips whose Selected flag is set.
				return (this.listView.SelectedIndices.Count > 0);
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets the marked clips. </summary>
		/// <value> The marked clips array. </value>
		/// -------------------------------------------------------------------------------------------------

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MediaClip[] MarkedClips
		{
			get
			{
				// Highlighted rows, in the order of SelectedIndices. The bin's SelectedClips can
				// differ, for example in Checkbox mode.
				return GetLVSelectedClipArray();
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Gets the IDs of the marked clips. </summary>
		/// <value> The marked GI ds. </value>
		/// -------------------------------------------------------------------------------------------------

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Guid[] MarkedClipIDs
		{
			get
			{
				return GetLVSelectedGIDArray();
			}
		}

		private string GetText_Title(MediaClip clip)
		{
			return Path.GetFileNameWithoutExtension(clip.OutputFileName);
		}
		/// <summary>
		/// Creates the row with its title and empty placeholders for every further column. Subitem
		/// texts are filled later by UpdateLVI from the idle pass. Checked mirrors clip.Selected.
		/// </summary>
		private ListViewItem MakeLVI(Int32 idx, MediaClip clip)
		{
			ListViewItem LResult = new ListViewItem(GetText_Title(clip));
			LResult.Tag = clip;
			LResult.Checked = clip.Selected;
			ListViewColumnDsc[] Columns = ColumnService.Columns;
			for (Int32 i=1; i<Columns.Length; i++)
			{
				LResult.SubItems.Add("");
			}
			return LResult;
		}
		private void UpdateLVI(Int32 idx, ListViewItem LVI, MediaClip clip)
		{
			// In icon views items are matched to bin clips by position, so an item may now belong
			// to a different clip and is re-keyed through SetLVItemTag.
			Boolean DetailsView = this.listView.View == View.Details;
			LVI.Text = GetText_Title(clip);
			LVI.Checked = clip.Selected;
			if (LVI.Tag != clip)
			{
				SetLVItemTag(LVI, clip);
			}
			// Subitem texts are only computed in Details view. Switching views therefore queues
			// all clips again through the View setter.
			if (DetailsView)
			{
				ListViewColumnDsc[] Columns = ColumnService.Columns;
				for (Int32 i=1; i<Columns.Length; i++)
				{
					LVI.SubItems[i].Text = ColumnService.ItemText(Columns[i].ID, 0, clip);
				}
			}
		}
		/// <summary>
		/// TranscodeSource paints clips that still need transcoding in ExportTextColor.
		/// TranscodeTarget paints them in GrayTextColor. UseItemStyleForSubItems makes the color
		/// cover every column, and the Standard style leaves colors unchanged.
		/// </summary>
		private void ApplyStyleExportRequiredLVI(ListViewItem lvi, MediaClip clip)
		{
			if (ExportClipRequest != null)
			{
				switch (Style)
				{
					case MediaBinListViewStyle.TranscodeSource:
						{
							lvi.UseItemStyleForSubItems = true;
							if (ExportClipRequest.TranscodeRequired(clip, null))
							{
								lvi.ForeColor = ExportTextColor;
							}
							else
							{
								lvi.ForeColor = listView.ForeColor;
							}
						}
						break;

					case MediaBinListViewStyle.TranscodeTarget:
						{
							lvi.UseItemStyleForSubItems = true;
							if (ExportClipRequest.TranscodeRequired(clip, null))
							{
								lvi.ForeColor = GrayTextColor;
							}
							else
							{
								lvi.ForeColor = listView.ForeColor;
							}
						}
						break;
				}
			}
		}
		private void ApplyStyleLVI(ListViewItem lvi, MediaClip clip)
		{
			// Clips whose status is Lost are shown in italics. A new Font is created only for a
			// row that is not in italics yet.
			if (clip.Status == MediaClip.StatusType.Lost)
			{
				if (lvi.Font.Italic == false)
				{
					lvi.Font = new Font(this.Font, FontStyle.Italic);
				}
			}
			else
			{
				lvi.Font = this.Font;
			}
			ApplyStyleExportRequiredLVI(lvi, clip);
		}
		/// <summary>
		/// Headers are rebuilt only when the column count differs, which resets widths to
		/// DefaultWidth. Otherwise only the texts change, so user widths and order survive.
		/// </summary>
		private void UpdateColumnText()
		{
			if (this.listView.View == View.Details)
			{
				ListViewColumnDsc[] Columns = ColumnService.Columns;
				if (this.listView.Columns.Count != Columns.Length)
				{
					this.listView.Columns.Clear();
					for (Int32 i=0; i<Columns.Length; i++)
					{
						ColumnHeader CLH = new ColumnHeader();
						CLH.Width = Columns[i].DefaultWidth;
						CLH.DisplayIndex = i;
						this.listView.Columns.Add(CLH);
					}
				}
				for (Int32 i=0; i<Columns.Length; i++)
				{
					String Text = Columns[i].Text;
					// Marks the sort column with a prefix: ascending "Name" becomes "v Name" and
					// descending becomes "^ Name".
					if (i == Sorter.Column)
					{
						if (Sorter.Order == SortOrder.Descending)
						{
							Text = "^ " + Text;
						}
						else
						{                                
							Text = "v " + Text;
						}
					}
					this.listView.Columns[i].Text = Text;
				}
			}
		}
		/// <summary>
		/// Writes one line "columnId,displayIndex,width" per column, starting with the last column.
		/// Only the columns present in both the service and the list view are written.
		/// </summary>
		private string GetListViewColumnOrderText()
		{
			StringBuilder SB = new StringBuilder();
			ListViewColumnDsc[] Columns = ColumnService.Columns;
			for (Int32 i = Math.Min(this.listView.Columns.Count, Columns.Length) - 1; i >= 0; i--)
			{
				SB.AppendLine(String.Format("{0},{1},{2}",
				              	Columns[i].ID.ToString(),
				              	this.listView.Columns[i].DisplayIndex,
				              	this.listView.Columns[i].Width
				              	)
				);
			}
			return SB.ToString();
		}
		/// <summary>
		/// Splitting on both '\r' and '\n' leaves empty strings between CRLF pairs; the length
		/// check skips them. A line that fails to parse is logged and skipped, and IDs with no
		/// matching column are ignored.
		/// </summary>
		private void ApplyListViewColumnOrderText(string txt)
		{
			ListViewColumnDsc[] Columns = ColumnService.Columns;
			foreach (String S in txt.Split('\n','\r'))
			{
				try
				{
					if (S.Length > 2)
					{
						String[] SS = S.Split(',');
						if (SS.Length >= 3)
						{
							Guid k = new Guid(SS[0]);
							int DisplayIndex = int.Parse(SS[1]);
							int Width = int.Parse(SS[2]);
							// The display index is applied by column ID, so a saved layout still
							// fits after columns are added or removed. Lines are applied in the
							// order they were saved.
							for (Int32 i=Math.Min(listView.Columns.Count,Columns.Length)-1; i>=0; i--)
							{
								if (Columns[i].ID == k) 
								{
									this.listView.Columns[i].DisplayIndex = DisplayIndex;
									this.listView.Columns[i].Width = Width;
								}
							}
						}
					}
				}
				catch (Exception e)
				{
					Medulla.DebugException(e);
				}
			}
		}
		private void LoadListViewColumnOrderText()
		{
			if (SaveConfigID != Guid.Empty)
			{
				try
				{
					// The registry value is named by the SaveConfigID string. A missing or empty
					// value leaves the default layout.
					string txt = Application.UserAppDataRegistry.GetValue(SaveConfigID.ToString()) as string;
					if (txt != null && txt.Length > 0)
					{
						ApplyListViewColumnOrderText(txt);
					}
				}
				catch (Exception e)
				{
					Medulla.DebugException(e);
				}
			}
		}
		private void SaveListViewColumnOrderText()
		{
			if (SaveConfigID != Guid.Empty)
			{
				try
				{
					string txt = GetListViewColumnOrderText();
					// Called from listView_Validated once setup is done, so the layout is written
					// when focus leaves the list.
					Application.UserAppDataRegistry.SetValue(SaveConfigID.ToString(), txt);
				}
				catch (Exception e)
				{
					Medulla.DebugException(e);
				}
			}
		}
		private Guid GetLVItemGID(ListViewItem itm)
		{
			if (itm != null)
			{
				MediaClip clip = (MediaClip)itm.Tag;
				if (clip != null)
				{
					return clip.GID;
				}
			}
			// Untagged rows and rows without a clip yield Guid.Empty, which never matches a key in
			// ClipLVItems.
			return Guid.Empty;
		}
		private void UpdateViewMode()
		{
			// Icon views are owner-drawn so DrawImageItem can paint thumbnails. Details view uses
			// the default drawing.
			if (listView.View == View.LargeIcon || listView.View == View.SmallIcon)
			{
				this.listView.Alignment = ListViewAlignment.Left;
				this.listView.OwnerDraw = true;
			}
			else
			{
				this.listView.Alignment = ListViewAlignment.Top;
				this.listView.OwnerDraw = false;
			}
		}
		private void UpdateClipsLinking()
		{
			// Picks the displayed bin by ClipsLinkedTo, as described on the enum values. Assigning
			// MediaClipBin rewires its events and queues a rebuild only when the bin actually
			// changes.
			switch (ClipsLinkedTo)
			{
			case BinClipLinking.OnlyBinServiceClips:
				MediaClipBin = MediaBinService;
				break;
			case BinClipLinking.AutoTargetClips:
				if (ExportBinService != null)
				{
					MediaClipBin = ExportBinService.TargetMediaBin;
				}
				else
				{
					MediaClipBin = MediaBinService;
				}
				break;
			case BinClipLinking.AutoSourceClips:
			default:
				if (ExportBinService != null)
				{
					MediaClipBin = ExportBinService.SourceMediaBin;
				}
				else
				{
					MediaClipBin = MediaBinService;
				}
				break;
			}
		}
		private void UpdateSelecting()
		{
			// Checkboxes appear only in Checkbox mode. In the other modes the bin selection
			// follows the highlighted rows.
			listView.CheckBoxes = Selecting == MediaBinListViewSelecting.Checkbox;
		}
		private void ToggleCheck(MediaClip clip)
		{
			// Flips the clip's Selected flag and queues the row so its Checked state and hatch are
			// refreshed on the next idle pass.
			clip.Selected = !clip.Selected;
			NeedAsynUpdateClip(clip);
		}
		private void ToggleCheck(Int32 itemIndex)
		{
			ToggleCheck(BinClips[itemIndex]);
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Brings the list view items in line with the bin clips. </summary>
		/// -------------------------------------------------------------------------------------------------

		public void UpdateListViewItems()
		{
			// In virtual mode only the list size changes. Rows are then built on demand by
			// listView_RetrieveVirtualItem.
			if (listView.VirtualMode)
			{
				if (BinClips == null)
				{
					listView.VirtualListSize = 0;
				}
				else
				{
					listView.VirtualListSize = BinClips.Count;
				}
				listView.Invalidate();
				return;
			}
			// An empty or missing bin clears all rows, the GID map and the image cache, and
			// nothing further runs.
			if (BinClips == null || BinClips.Count == 0)
			{
				ClearLVItems();
				ClearImageCache();
				return;
			}
            bool need_sort = false;
			// The sorter is detached while rows change, so each add or insert does not trigger a
			// sort. Painting is suspended through Medulla.WindowsControlUpdate until Resume.
			IComparer oldSorter = listView.ListViewItemSorter;
			listView.ListViewItemSorter = null;
			Medulla.WindowsControlUpdate.Suspend(listView);
    
			// Erst einmal alle ListViewItems entfernen die im BinClip nicht mehr da sind
			List<ListViewItem> predestined = new List<ListViewItem>();
			// Rows whose clip GID has left the bin are collected first, because the Items
			// collection cannot change while it is being enumerated.
			foreach (ListViewItem itm in listView.Items)
			{
				MediaClip clip = (MediaClip)itm.Tag;
				if (BinClips.ContainsGID(clip.GID) == false)
				{
					predestined.Add(itm);
				}
			}
			if (predestined.Count > 0)
			{
                need_sort = true;
                foreach (ListViewItem itm in predestined)
				{
					RemoveCacheImageOf((MediaClip)itm.Tag);
                    RemoveLVItem(itm);
				}
			}


			// In Details view, rows are matched by GID. Missing clips are appended and queued for
			// text, and the later Sort moves them into place.
			if (listView.View == View.Details)
			{
				for (Int32 i = 0; i < BinClips.Count; i++)
				{
					MediaClip clip = BinClips[i];
					if (ClipLVItems.ContainsKey(clip.GID) == false)
					{
						AddLVItem(MakeLVI(i, clip));
						need_sort = true;
						AddDelayUpdateClipBinIndex(i);
					}
				}
			}
			else
			{
				// In icon views, row i shows BinClips[i]. For example, with bin [A,B,C] and rows
				// [A,C], row 1 is re-keyed from C to B and queued, and a new row for C is inserted
				// at 2.
				for (Int32 i = 0; i < BinClips.Count; i++)
				{
					MediaClip clip = BinClips[i];
					if (i >= listView.Items.Count)
					{
						InsertLVItem(i, MakeLVI(i, clip));
						need_sort = true;
						AddDelayUpdateClipBinIndex(i);
						RemoveCacheImageOf(clip);
					}
					else
					{
						// A row whose Checked state differs from clip.Selected is also queued, so
						// the idle pass reapplies the check state even when the clip is unchanged.
						if (listView.Items[i].Tag != clip || listView.Items[i].Checked != clip.Selected)
						{
							SetLVItemTag(listView.Items[i], clip);
							need_sort = true;
							AddDelayUpdateClipBinIndex(i);
							RemoveCacheImageOf(clip);
						}
					}
				}
			}


			listView.ListViewItemSorter = oldSorter;
			// Only Details view re-sorts. Icon views keep bin order unless SupportIconViewSorting
			// left the sorter attached.
			if (need_sort && listView.View == View.Details)
			{
				listView.Sort();
			}
			Medulla.WindowsControlUpdate.Resume(listView, false);
			// With no rows left, queued bin indices cannot refer to anything and are dropped.
			if (listView.Items.Count == 0)
			{
				DelayUpdateClipBinIndex.Clear();
			}
		}
		/// <summary>
		/// An index outside the rows is ignored. Selecting with multi false replaces the selection,
		/// while deselecting ignores multi.
		/// </summary>
		private void SelectItem(Int32 itemIndex, Boolean select, Boolean multi)
		{ // Neue Selectionierungs-Auswahl
			if (itemIndex >= 0 && itemIndex < listView.Items.Count)
			{
				if (select)
				{
					if (listView.SelectedIndices.Contains(itemIndex) == false)
					{
						if (!multi)
						{
							listView.SelectedIndices.Clear();
						}
						listView.SelectedIndices.Add(itemIndex);
					}
				}
				else
                {
                    if (listView.SelectedIndices.Contains(itemIndex))
                    {
						listView.SelectedIndices.Remove(itemIndex);
					}
				}
			}
		}
		/// <summary>
		/// Adds the rows between the focused row and the target, excluding the focused row, and
		/// keeps the existing selection. With focus on 2, target 5 adds 3, 4 and 5, and target 0
		/// adds 0 and 1. With no focused row it becomes a single selection.
		/// </summary>
		private void SelectItemRangeTo(Int32 itemIndex)
		{
			if (itemIndex >= 0 && itemIndex < listView.Items.Count)
			{
				if (listView.FocusedItem == null)
				{
					SelectItem(itemIndex, true, false);
				}
				else
				{
					Int32 idx = listView.Items.IndexOf(listView.FocusedItem);
					if (idx < itemIndex)
					{
						for (Int32 i = idx + 1; i <= itemIndex; i++)
						{
							SelectItem(i, true, true);
						}
					}
					else
					{
						for (Int32 i = itemIndex; i < idx; i++)
						{
							SelectItem(i, true, true);
						}
					}
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Brings the list view selection in line with the bin selection. </summary>
		/// -------------------------------------------------------------------------------------------------

		public void UpdateListViewSelection()
		{
			// Nothing happens without a bin. The counter is raised so the list view events caused
			// here are not taken as user selection.
			if (BinClips == null || SelectedClips == null)
			{
				return;
			}
			DisableNotifyCount++;
			switch (Selecting)
			{
				case MediaBinListViewSelecting.Standard:
					{
						// Standard mode rebuilds the highlight from each clip's Selected flag,
						// going from the last bin index down. Each selected clip highlights the
						// row that shows it; clips without a row are skipped.
						listView.VirtualListSize = BinClips.Count;
						listView.BeginUpdate();
						listView.SelectedIndices.Clear();
						Int32 i = BinClips.Count;
						while (--i >= 0)
						{
							ListViewItem LVI = BinClips[i].Selected ? FindLVItem(BinClips[i]) : null;
							if (LVI != null)
							{
								listView.SelectedIndices.Add(LVI.Index);
							}
						}
						listView.EndUpdate();
					}
					break;
				case MediaBinListViewSelecting.Checkbox:
					{
						// Checkbox mode queues both the rows checked now and the clips the bin now
						// selects, so rows whose check state changed in either direction are
						// refreshed.
						foreach (MediaClip clip in GetLVCheckedClips())
						{
							NeedAsynUpdateClip(clip);
						}
						foreach (MediaClip clip in SelectedClips)
						{
							NeedAsynUpdateClip(clip);
						}
					}
					break;
				default:
					// With no selecting mode only the repaint is needed, for example for the hatch
					// over unselected clips.
					listView.Invalidate();
					break;
			}
			DisableNotifyCount--;
		}
		private void UpdateListViewCaret()
		{
			DisableNotifyCount++;
			if (BinClips != null && SelectedClips != null)
			{
				listView.VirtualListSize = BinClips.Count;
				// No caret clears the highlight. Otherwise the caret row gets focus and is
				// scrolled into view, and it replaces the highlight only if it was not already
				// highlighted.
				if (CaretClip == null)
				{
					listView.SelectedIndices.Clear();
				}
				else
				{
					ListViewItem LVI = FindLVItem(CaretClip);
					Int32 sidx = LVI == null ? -1 : listView.Items.IndexOf(LVI);
					if (sidx >= 0)
					{
						listView.FocusedItem = LVI;
						LVI.EnsureVisible();
						if (!listView.SelectedIndices.Contains(sidx))
						{
							listView.SelectedIndices.Clear();
							listView.SelectedIndices.Add(sidx);
						}
					}
				}
			}
			DisableNotifyCount--;
		}
		private void UpdateClipItem(MediaClip clip)
		{
			if (BinClips != null)
			{
				Int32 idx = BinClips.IndexOf(clip);
				// Only queues the bin index. Virtual rows are rebuilt whenever the list view asks
				// for them, so nothing is queued in that mode.
				if (!listView.VirtualMode)
				{
					AddDelayUpdateClipBinIndex(idx);
				}
			}
		}
		private void UpdateTranscodeRequired()
		{
			if (listView.VirtualMode)
			{
				// Virtual rows take their colors from ApplyStyleLVI at retrieval, so a full redraw
				// is enough. Real rows are recolored in place.
				RedrawItems();
			}
			else
			{
				foreach (ListViewItem itm in listView.Items)
				{
					ApplyStyleExportRequiredLVI(itm, (MediaClip)itm.Tag);
				}
			}
		}
		private void ListViewSelectionToMediaBin()
		{
			// The caret is remembered so the old and new caret rows can be compared after the bin
			// was updated.
			MediaClip oldCaretClip = CaretClip;
			DisableNotifyCount++;
			if (BinClips != null && SelectedClips != null)
			{
				switch (Selecting)
				{
					case MediaBinListViewSelecting.Standard:
						// Standard mode replaces the bin's selection with the highlighted clips.
						// Checkbox mode replaces it with the checked clips.
						SelectedClips.Exchange(GetLVSelectedClips());
						// When the bin has no caret, the first selected clip becomes the caret.
						if (SelectedClips.Count > 0 && CaretClip == null)
						{
							if (!SelectedClips.Contains(CaretClip))
							{
								CaretClip = SelectedClips[0];
							}
						}
						break;
					case MediaBinListViewSelecting.Checkbox:
						SelectedClips.Exchange(GetLVCheckedClips());
						break;
				}
			}
			DisableNotifyCount--;
			// If the caret moved, its row is repainted and receives keyboard focus.
			if (oldCaretClip != CaretClip)
			{
				ListViewItem itm = FindLVItem(CaretClip);
				if (itm != null)
				{
					listView.Invalidate(itm.Bounds);
					listView.FocusedItem = itm;
				}
			}
		}
		private void RedrawItems()
		{
			if (listView.VirtualMode)
			{
				if (listView.VirtualListSize > 0)
				{
					// Redraws from the first row to the last. An empty list is skipped because
					// RedrawItems needs a valid index range.
					listView.RedrawItems(0, listView.VirtualListSize - 1, true);
				}
			}
			else
			{
				if (listView.Items.Count > 0)
				{
					listView.RedrawItems(0, listView.Items.Count - 1, true);
				}
			}
		}
		private void PerformSelect(IEnumerable<MediaClip> processClips, Boolean selectState)
		{
			try
			{
				DisableNotifyCount++;
				// Works on a copy of the bin selection and writes it back with one Exchange call,
				// so the bin reports a single change. Only clips whose state really changed are
				// queued for a row refresh.
				List<MediaClip> clips = new List<MediaClip>();
				clips.AddRange(SelectedClips);
				foreach (MediaClip clip in processClips)
				{
					Int32 idx = clips.IndexOf(clip);
					if (selectState)
					{
						if (idx < 0)
						{
							clips.Add(clip);
							NeedAsynUpdateClip(clip);
						}
					}
					else
					{
						if (idx >= 0)
						{
							clips.RemoveAt(idx);
							NeedAsynUpdateClip(clip);
						}
					}
				}
				SelectedClips.Exchange(clips);
			}
			finally
			{
				// The finally keeps DisableNotifyCount balanced even if Exchange throws.
				DisableNotifyCount--;
			}
		}
		private void KeepCaretSelected()
		{
			if (MediaClipBin != null)
			{
				Int32 caretIndex = -1;
				Int32 idx = -1;
				// An unselected caret starts the search at its own index. A null caret starts at
				// the end of the bin, and a selected caret leaves idx at -1 so nothing changes.
				if (MediaClipBin.CaretClip != null && !MediaClipBin.CaretClip.Selected)
				{
					caretIndex = MediaClipBin.BinClips.IndexOf(MediaClipBin.CaretClip);
				}
				else
				if (MediaClipBin.CaretClip == null)
				{
					caretIndex = MediaClipBin.BinClips.Count;
				}
				if (caretIndex >= 0)
				{
					idx = caretIndex;
					// Searches backwards first, then forwards from the caret. With 5 clips, the
					// caret at 3 and selection {1,4}, it finds 1. With selection {4} only, the
					// backward pass fails and the forward pass finds 4.
					while (--idx >= 0)
					{
						if (MediaClipBin.BinClips[idx].Selected)
						{
							break;
						}
					}
					if (idx < 0)
					{
						for (idx = caretIndex; idx < MediaClipBin.BinClips.Count; idx++)
						{
							if (MediaClipBin.BinClips[idx].Selected)
							{
								break;
							}
						}
					}
				}
				if (idx >= 0 && idx < MediaClipBin.BinClips.Count)
				{
					// Only Checkbox mode moves the caret. A single highlighted row follows the new
					// caret.
					if (Selecting == MediaBinListViewSelecting.Checkbox)
					{
						DisableNotifyCount++;
						if (listView.SelectedIndices.Count == 1)
						{
							listView.SelectedIndices.Clear();
							listView.SelectedIndices.Add(idx);
						}
						MediaClipBin.CaretClip = MediaClipBin.BinClips[idx];
						listView.Invalidate();
						DisableNotifyCount--;
					}
				}
			}
		}
		private ListViewHitTestInfo HitTest(Point location)
		{
			// A point outside the client rectangle is no hit. In icon views the native hit test
			// can miss the padding inside an item. Any point within an item's Entire rectangle
			// then counts as a hit on that item.
			if (!listView.ClientRectangle.Contains(location))
			{
				return new ListViewHitTestInfo(null, null, ListViewHitTestLocations.None);
			}
			ListViewHitTestInfo LResult = listView.HitTest(location);
			if (LResult == null || LResult.Item == null)
			{
				if (View != View.Details)
				{
					Int32 i = listView.Items.Count;
					while (--i >= 0)
					{
						if (listView.GetItemRect(i, ItemBoundsPortion.Entire).Contains(location))
						{
							break;
						}
					}
					if (i >= 0)
					{
						// RightOfClientArea is used here as a marker for such fallback hits, and
						// listView_MouseDown handles selection for them itself.
						LResult = new ListViewHitTestInfo(listView.Items[i], null, ListViewHitTestLocations.RightOfClientArea);
					}
				}
			}
			return LResult;
		}
		private void ClearInsertionMark()
		{
			// Only the row that carried the mark is redrawn, after the index is reset to -1.
			if (listView.InsertionMark.Index >= 0)
			{
				Int32 idx = listView.InsertionMark.Index;
				listView.InsertionMark.Index = -1;
				listView.RedrawItems(idx, idx, true);
			}
		}
		/// <summary>
		/// Two nulls count as equal, a single null as unequal, and otherwise the arrays must match
		/// element by element.
		/// </summary>
		private static Boolean ArrayEqual(Int32[] a, Int32[] b)
		{
			if (a == null && b == null)
			{
				return true;
			}
			if (a == null || b == null)
			{
				return false;
			}
			if (a.Length != b.Length)
			{
				return false;
			}
			Int32 i = a.Length;
			while (--i >= 0)
			{
				if (a[i] != b[i])
				{
					return false;
				}
			}
			return true;
		}
		private Int32 GetFirstVisibleItemIndex()
		{
			// Returns 0 outside Details view and when there are fewer than three rows. Otherwise
			// it divides an offset by the row pitch taken from the first two rows.
			Rectangle bounds = listView.Bounds;
			Int32 LResult = 0;
			if (listView.Items.Count > 2)
			{
				if (listView.View == View.Details)
				{
					Rectangle first = listView.GetItemRect(0, ItemBoundsPortion.Entire);
					Rectangle second = listView.GetItemRect(1, ItemBoundsPortion.Entire);
					LResult = (bounds.Y - first.Y) / (second.Y - first.Y);
				}
			}
			return LResult;
		}
		private static TimeCode ClipStartTimeCode(MediaClip clip)
		{
			// With no valid offset, a video clip starts at frame 0 in its own frame duration, the
			// inverse of the frame rate. Otherwise the offset is returned unchanged.
			if (TimeCode.IsDisabledOrInvalid(clip.OffsetTimeCode) && clip.HasVideoStream)
			{
				return TimeCode.From(0L, clip.VideoStreamInf.FrameRate.Inverse);
			}
			return clip.OffsetTimeCode;
		}
		private static TimeCode GetImageDisplayTC(MediaClip clip)
		{
			// Thumbnails show the cut-in frame. Clips without a valid cut-in fall back to
			// Ntsc2997Frame0.
			if (TimeCode.IsDisabledOrInvalid(clip.CutInTimeCode) == false)
			{
				return clip.CutInTimeCode;
			}
			return TimeCode.Ntsc2997Frame0;
		}
		private static void ImageDisplayInOutTC(MediaClip clip, out TimeCode inTC, out TimeCode outTC)
		{
			// In is the cut-in, else frame 0 of the video stream, else Ntsc2997Frame0.
			if (TimeCode.IsDisabledOrInvalid(clip.CutInTimeCode) == false)
			{
				inTC = clip.CutInTimeCode;
			}
			else
			if (clip.HasVideoStream)
			{
				inTC = TimeCode.From(0L, clip.VideoStreamInf.FrameRate.Inverse);
			}
			else
			{
				inTC = TimeCode.Ntsc2997Frame0;
			}
			// Out is one step before the cut-out, or one step before the stream duration, so both
			// ends of the range are frames that can be displayed.
			if (TimeCode.IsDisabledOrInvalid(clip.CutOutTimeCode) == false)
			{
				outTC = clip.CutOutTimeCode;
				outTC.Value -= outTC.Step;
			}
			else
			if (clip.HasVideoStream)
			{
				outTC = clip.VideoStreamInf.Duration;
				outTC.Value -= outTC.Step;
			}
			else
			{
				outTC = TimeCode.Ntsc2997Frame0;
			}
		}
		private static TimeCode GetImageDisplayDurationTC(MediaClip clip)
		{
			TimeCode inTC;
			TimeCode outTC;
			ImageDisplayInOutTC(clip, out inTC, out outTC);
			// Zero for a single-frame range. DrawImageItem then draws the scrub line thin and
			// silver.
			return outTC - inTC;
		}
		private static TimeCode GetImageDisplayTC(MediaClip clip, float clipNormTime)
		{
			// Clips without video ignore the scrub position and show the fixed display frame.
			if (!clip.HasVideoStream)
			{
				return GetImageDisplayTC(clip);
			}
			TimeCode inTC;
			TimeCode outTC;
			ImageDisplayInOutTC(clip, out inTC, out outTC);
			// Interpolates in seconds between in and out and converts at the clip's frame
			// duration. With in 2 s, out 6 s and position 0.25, the result is 3 s.
			Double time = (outTC.Time - inTC.Time) * clipNormTime;
			time += inTC.Time;
			return TimeCode.FromRoundSeconds(time, clip.VideoStreamInf.FrameRate.Inverse);
		}

		//
		//  H o v e r i n g
		//

		private void BeginHoveringClip(ListViewItem itm, float clipTime)
		{
			MediaClip clip = (MediaClip)itm.Tag;
			// Clips without video or with an invalid duration cannot be scrubbed, so hovering
			// never starts for them.
			if (!clip.HasVideoStream || TimeCode.IsDisabledOrInvalid(clip.VideoStreamInf.Duration))
			{
				return;
			}
			// The position comes from the mouse and can fall just outside the item, so it is
			// clamped to 0..1.
			clipTime = Math.Min(1f, clipTime);
			clipTime = Math.Max(0f, clipTime);
			if (HoveringItem != itm)
			{
				// Changing the hovered item repaints both the old and the new item, so the old one
				// loses its scrub line.
				EnableDoubleBuffer(listView);
				if (HoveringItem != null)
				{
					listView.Invalidate(HoveringItem.Bounds);
				}
				HoveringItem = itm;
				if (HoveringItem != null)
				{
					listView.Invalidate(HoveringItem.Bounds);
				}
			}
			if (itm != null && HoveringClipTime != clipTime)
			{
				HoveringClipTime = clipTime;
				// Update forces the repaint right away, so the scrubbed frame shows before the
				// tooltip is placed.
				listView.Invalidate(HoveringItem.Bounds);
				listView.Update();
				Point location = this.PointToClient(Control.MousePosition);
				// The tooltip sits at the mouse X and the top edge of the item.
				// ShowAboveDetailsView then moves it upward.
				location.Y = HoveringItem.Bounds.Y;
				TimeCode tc = GetImageDisplayTC(clip, clipTime);
				String title = TimeCodeSmpteText(tc);
				// The body text shows the cut range. TimeRangeText displays the out point one
				// frame earlier and computes the length from the uncorrected values.
				String text = TimeRangeText(clip.CutInTimeCode, clip.CutOutTimeCode, true);
				// When file info exists, the title also gets the capture date and time in
				// brackets.
				if (clip.MediaFileInf != null)
				{
					MedullaDateTime captureDate = clip.MediaFileInf.CaptureDateTime;
					captureDate.AddSeconds(tc.Time);
					System.DateTime dt = captureDate.ToLocaleDateTime();
					title = title
						+ "   [ "
						+ dt.ToShortDateString()
						+ " "
						+ dt.ToLongTimeString()
						+ " ]";
				}
				ShowAboveDetailsView(title, text, location);
			}
		}
		private void EndHover(Boolean blockReHover)
		{
			// After a click or a drag, re-hovering waits until the mouse moves more than 5 px and
			// then the full 1 s. Otherwise the next hover starts after only 0.2 s. HoveringDelay
			// and LastOverTicks are static, so all instances share these timings.
			if (blockReHover)
			{
				LastOverTicks = Int64.MaxValue;
				HoveringDelay = 1f;
			}
			else
			{
				HoveringDelay = 0.2f;
			}
			if (HoveringItem != null)
			{
				listView.Invalidate(HoveringItem.Bounds);
				HoveringItem = null;
				// Clearing the scrub position makes the next hover over the same item count as a
				// change and show its tooltip again.
				HoveringClipTime = 0f;
			}
			CloseDetailsView();
		}
		private void HoverMouseMove(Point loc)
		{
			// While hovering, every move scrubs directly without a delay.
			if (HoveringItem != null)
			{
				LastMoverPoint = loc;
				UpdateHover();
			}
			else
			{
				// Otherwise only movement of more than 5 px, measured as |dx| + |dy|, restarts the
				// delay. From (100,100) to (103,103) gives 6 and restarts it. The arguments are
				// screen positions.
				Int32 distance = Math.Abs(LastMoverPoint.X - loc.X) + Math.Abs(LastMoverPoint.Y - loc.Y);
				if (distance > 5)
				{
					LastMoverPoint = loc;
					LastOverTicks = System.DateTime.Now.AddSeconds(HoveringDelay).Ticks;
				}
			}
		}
		private void UpdateHover()
		{
			// No hovering while a mouse button is down, so drags and clicks are left alone.
			if ((Control.MouseButtons & MouseButtons.Right) == 0 && (Control.MouseButtons & MouseButtons.Left) == 0)
			{
				Point location = this.PointToClient(Control.MousePosition);
				ListViewHitTestInfo HT = HitTest(location);
				if (HT.Item != null && HT.Item.Bounds.Contains(location))
				{
					if (EnableHovering && listView.View != View.Details)
					{
						location.X -= HT.Item.Bounds.X;
						// The position is the mouse X relative to the item width. An item at X 200
						// that is 160 wide, with the mouse at 240, gives 40/160 = 0.25.
						BeginHoveringClip(HT.Item, (float)location.X / (float)HT.Item.Bounds.Width);
					}
				}
				else
				{
					// Leaving every item ends the hover with the short re-hover delay.
					EndHover(false);
				}
			}
		}
		private void HoverIdle()
		{
			// LastOverTicks holds the time at which the delay runs out. Int64.MaxValue, set by
			// EndHover(true), keeps this false until the mouse moves.
			if (LastOverTicks < System.DateTime.Now.Ticks)
			{
				UpdateHover();
			}
		}
		private void SetClipCursorFromHovering()
		{
			// Clicking a hovered thumbnail makes its clip the caret and sends the scrubbed frame's
			// time code to MediaProperty. Without a MediaProperty nothing happens.
			if (HoveringItem != null && MediaProperty != null)
			{
				MediaClip clip = (MediaClip)HoveringItem.Tag;
				TimeCode tc = GetImageDisplayTC(clip, HoveringClipTime);
				if (MediaClipBin != null)
				{
					MediaClipBin.CaretClip = clip;
				}
				MediaProperty.MediaTimeCode = tc;
			}
		}

		//
		//  A s y n c   U p d a t e s
		//

		private void NeedAsyncUpdateBinSelection()
		{
			// These Need... methods only set flags, which AsyncUpdateBinSelection clears and acts
			// on in the next idle pass.
			NeedUpdateBinSelection = true;
		}
		private void NeedAsyncUpdateCaret()
		{
			NeedUpdateCaret = true;
		}
		private void NeedAsyncInteliSelection()
		{
			NeedOnInteliSelectionChanged = true;
		}
		private void NeedAsyncUpdateSelectionFromFriendListView()
		{
			// Unlike its neighbours, this one does not wait for idle and applies the friend's
			// selection immediately.
			NeedUpdateSelectionFromFriendListView = true;
			AsynUpdateSelectionFromFriendListView();
		}
		private void NeedAsyncUpdateListViewItems()
		{
			NeedUpdateListViewItems = true;
		}
		private void NeedAsynUpdateClip(MediaClip clip)
		{
			if (clip != null)
			{
				// GIDs can be queued twice. Each is resolved again in AsynUpdateClips, and
				// duplicate bin indices are dropped later in AsynUpdateItems.
				AsynUpdateClipIDs.Add(clip.GID);
			}
		}
		private void NeedAsynUpdateClip(Guid clip)
		{
			AsynUpdateClipIDs.Add(clip);
		}
		/// <summary>
		/// Queues every clip so a switch to Details view fills all subitem texts.
		/// </summary>
		private void NeedAsynUpdateAllClips()
		{
			if (BinClips != null)
			{
				foreach (MediaClip clip in BinClips)
				{
					AsynUpdateClipIDs.Add(clip.GID);
				}
			}
		}
		private void NeedAsynCaretClip(MediaClip clip)
		{
			if (clip != null)
			{
				// Only the last requested caret is kept. It is applied in AsynUpdateCaret if the
				// clip is still in the bin.
				AsynNextCaretID = clip.GID;
			}
		}
		private void AddDelayUpdateClipBinIndex(Int32 clipBinIndex)
		{
			// Indices are stored as positions in BinClips at the time of queuing. AsynUpdateItems
			// reads BinClips again at those positions.
			DelayUpdateClipBinIndex.Add(clipBinIndex);
		}
		private void AsyncUpdateBinSelection()
		{
			// Without a bin only a queued rebuild runs, which clears the rows.
			if (BinClips != null || NeedUpdateListViewItems)
			{
				try
				{
					// The counter is raised so the bin and list view events caused by these writes
					// are not queued again.
					DisableNotifyCount++;
					// Rows are rebuilt first, so the selection and caret steps below refer to the
					// current rows.
					if (NeedUpdateListViewItems)
					{
						NeedUpdateListViewItems = false;
						UpdateListViewItems();
					}
					if (NeedUpdateBinSelection)
					{
						// Each flag is cleared before its step runs, so a step that throws is
						// logged and not retried until it is requested again.
						NeedUpdateBinSelection = false;
						ListViewSelectionToMediaBin();
					}
					if (NeedUpdateCaret)
					{
						NeedUpdateCaret = false;
						UpdateListViewCaret();
					}
					if (NeedOnInteliSelectionChanged)
					{
						NeedOnInteliSelectionChanged = false;
						OnInteliSelectionChanged();
					}
				}
				catch (Exception ex)
				{
					Medulla.DebugException(ex);
				}
				finally
				{
					DisableNotifyCount--;
				}
			}
		}
		private void AsynUpdateClips()
		{
			if (AsynUpdateClipIDs.Count > 0)
			{
				try
				{
					DisableNotifyCount++;
					// Queued GIDs are turned into bin indices. Clips that have left the bin are
					// dropped, and the whole queue is emptied.
					foreach (Guid clipID in AsynUpdateClipIDs)
					{
						MediaClip clip = BinClips == null ? null : BinClips.FindByGID(clipID);
						if (clip != null)
						{
							UpdateClipItem(clip);
						}
					}
					AsynUpdateClipIDs.Clear();
				}
				finally
				{
					DisableNotifyCount--;
				}
			}
		}
		private void AsynUpdateCaret()
		{
			try
			{
				DisableNotifyCount++;
				// Caret changes made here cause bin events, which the raised counter tells the
				// handlers to ignore.
				if (AsynNextCaretID != Guid.Empty)
				{
					MediaClip clip = BinClips == null ? null : BinClips.FindByGID(AsynNextCaretID);
					AsynNextCaretID = Guid.Empty;
					if (clip != null)
					{
						CaretClip = clip;
					}
				}
			}
			finally
			{
				DisableNotifyCount--;
			}
		}
		private void AsynUpdateItems()
		{
			if (DelayUpdateClipBinIndex.Count > 0)
			{
				// With no rows, queued indices have nothing to update and are discarded.
				if (listView.Items.Count == 0)
				{
					DelayUpdateClipBinIndex.Clear();
					return;
				}
				Int32 count = DelayUpdateClipBinIndex.Count;
				// Indices are valid only below both the row count and the bin count. Other entries
				// stay in the queue.
				Int32 maxIndex = Math.Min(listView.Items.Count, BinClips.Count);
				Dictionary<Int32, Int32> updated = new Dictionary<Int32, Int32>();
				List<Int32> processed = new List<Int32>();
				UInt32 startTick = GetTickCount1000();
				for (Int32 i = 0; i < count; i++)
				{
					Int32 binIndex = DelayUpdateClipBinIndex[i];
					if (binIndex >= 0 && binIndex < maxIndex)
					{
						// An index updated earlier in this pass is only marked processed, so
						// duplicates cost one refresh.
						if (updated.ContainsKey(binIndex))
						{
							processed.Add(i);
						}
						else
						{
							MediaClip clip = BinClips[binIndex];
							ListViewItem lvi = FindLVItem(clip);
							if (lvi != null)
							{
								// Refreshes title, check state, subitems and style, then
								// invalidates just that row.
								UpdateLVI(binIndex, lvi, clip);
								ApplyStyleLVI(lvi, clip);
								updated.Add(binIndex, 0);
								processed.Add(i);
								listView.Invalidate(lvi.Bounds);
								// The time budget is checked after every eighth queue entry. After
								// more than 500 units of GetTickCount1000 the pass stops, and the
								// rest waits for the next idle.
								if ((i & 7) == 7 && AbsTickCount1000Diff(startTick, GetTickCount1000()) > 500)
								{
									break;
								}
							}
						}
					}
				}
				// processed holds ascending queue positions. Removing each run of consecutive
				// positions from the end keeps the earlier positions valid. For [0,1,2,5,6],
				// positions 5–6 are removed first and then 0–2.
				if (processed.Count > 0)
				{
					// remove the processed entries, run by run from the end
					Int32 last = processed.Count - 1;
					Int32 j = processed.Count - 1;
					while (--j >= 0)
					{
						if (processed[j + 1] - 1 != processed[j])
						{
							DelayUpdateClipBinIndex.RemoveRange(processed[j + 1], last - j);
							last = j;
						}
					}
					DelayUpdateClipBinIndex.RemoveRange(processed[0], last + 1);
				}
			}
		}
		private void AsynUpdateSelectionFromFriendListView()
		{
			if (NeedUpdateSelectionFromFriendListView)
			{
				NeedUpdateSelectionFromFriendListView = false;
				Dictionary<Guid, Int32> friendSelection = new Dictionary<Guid, Int32>();
				// The friend's selected clips are collected by GID. Its row index is only stored
				// alongside the GID.
				foreach (Int32 friendIndex in FriendListView.listView.SelectedIndices)
				{
					ListViewItem friendItem = FriendListView.listView.Items[friendIndex];
					MediaClip friendClip = (MediaClip)friendItem.Tag;
					friendSelection.Add(friendClip.GID, friendIndex);
				}
				try
				{
					DisableNotifyCount++;
					// Rows whose clip is not in the friend's selection are deselected. The loop
					// walks backwards so removals do not shift the entries still to visit.
					Int32 i = listView.SelectedIndices.Count;
					while (--i >= 0)
					{
						Int32 idx = listView.SelectedIndices[i];
						MediaClip clip = (MediaClip)listView.Items[idx].Tag;
						if (!friendSelection.ContainsKey(clip.GID))
						{
							listView.SelectedIndices.Remove(idx);
						}
					}
					// Clips selected in the friend that also have a row here are added. The others
					// are ignored.
					foreach (Guid key in friendSelection.Keys)
					{
						if (ClipLVItems.ContainsKey(key))
						{
							ListViewItem itm = ClipLVItems[key];
							listView.SelectedIndices.Add(listView.Items.IndexOf(itm));
						}
					}
					// If focus was lost or sits on an unselected row, the first selected row takes
					// focus and is scrolled into view.
					if (listView.SelectedIndices.Count > 0)
					{
						if (listView.FocusedItem == null || !listView.FocusedItem.Selected)
						{
							listView.FocusedItem = listView.Items[listView.SelectedIndices[0]];
						}
					}
					if (listView.FocusedItem != null)
					{
						listView.FocusedItem.EnsureVisible();
					}
					OnInteliSelectionChanged();
				}
				finally
				{
					DisableNotifyCount--;
				}
			}
		}
		private void AsyncRedrawImages()
		{
			// DrawImageItem collects the rectangles it had to skip into RedrawImageBounds.
			// Repainting them right after an idle pass lets them render, because LastIdelTick is
			// then recent.
			if (RedrawImageBounds != Rectangle.Empty)
			{
				listView.Invalidate(RedrawImageBounds);
				RedrawImageBounds = Rectangle.Empty;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Removes the selected clips. </summary>
		/// -------------------------------------------------------------------------------------------------

		public void PerformDelete()
		{
			// The clips are captured before any removal, while the highlighted rows still map to
			// them.
			IEnumerable<MediaClip> clips = GetLVSelectedClips();
			if (listView.SelectedIndices.Count > 0)
			{
				Medulla.VerboseWriteLine("Delete selected Clips");
				try
				{
                    DisableNotifyCount++;
					listView.BeginUpdate();
					// maxIndex is the highest highlighted row. The row after it becomes the new
					// caret.
					Int32 maxIndex = 0;
					foreach (Int32 index in listView.SelectedIndices)
					{
						maxIndex = Math.Max(maxIndex, index);
					}
					// Clips go through MediaBinService when it is linked, otherwise they are
					// removed from BinClips directly.
					if (MediaBinService == null)
					{
						BinClips.RemoveRange(clips);
					}
					else
					{
						MediaBinService.RemoveMediaRange(clips);
					}
					listView.SelectedIndices.Clear();
					if (BinClips.Count == 0)
					{
						ClearLVItems();
						CaretClip = null;
					}
					else
					{
						// The rows still include the deleted clips at this point. With rows 0..5
						// and rows 2–3 deleted, row 4 is picked, and its clip becomes the caret
						// after the rebuild. When the last row is deleted, the nearest kept row
						// before it is picked.
						maxIndex = Math.Min(maxIndex + 1, listView.Items.Count - 1);
						while (maxIndex > 0 && BinClips.ContainsGID(((MediaClip)listView.Items[maxIndex].Tag).GID) == false)
						{
							maxIndex--;
						}
						ListViewItem itm = listView.Items[maxIndex];
						MediaClip next = (MediaClip)itm.Tag;
						UpdateListViewItems();
						CaretClip = next;
						// In Standard mode the new caret is also marked selected, so the highlight
						// lands on it.
						if (Selecting == MediaBinListViewSelecting.Standard && CaretClip != null)
						{
							CaretClip.Selected = true;
						}
					}
					NeedAsyncUpdateCaret();
				}
				finally
				{
                    // The list view's EndUpdate and the counter decrement run even if removal
                    // throws.
                    listView.EndUpdate();
                    DisableNotifyCount--;
				}
			}
		}
		private ListViewItem FindLVItem(MediaClip clip)
		{
			// Looks the row up in ClipLVItems by GID, without searching the rows.
			Guid key = clip.GID;
			if (ClipLVItems.ContainsKey(key))
			{
				return ClipLVItems[key];
			}
			return null;
		}
		private void ClearLVItems()
		{
			// ClipLVItems must always match the rows. Every add, insert, remove and re-key goes
			// through these helpers.
			ClipLVItems.Clear();
			listView.Items.Clear();
		}
		private void RemoveLVItem(ListViewItem itm)
		{
			Guid key = GetLVItemGID(itm);
			if (ClipLVItems.ContainsKey(key))
			{
				ClipLVItems.Remove(key);
			}
			listView.Items.Remove(itm);
		}
		private void AddLVItem(ListViewItem itm)
		{
            MediaClip clip = (MediaClip)itm.Tag;
            // Adding a second row for a GID already in the map throws. UpdateListViewItems only
            // adds GIDs that are not yet mapped.
            ClipLVItems.Add(clip.GID, itm);
			listView.Items.Add(itm);
		}
        private void InsertLVItem(Int32 idx, ListViewItem itm)
        {
            MediaClip clip = (MediaClip)itm.Tag;
            ClipLVItems.Add(clip.GID, itm);
            listView.Items.Insert(idx, itm);
        }
        // replace Item to other BIN-Buffer Item
        private void SetLVItemTag(ListViewItem itm, MediaClip clip)
		{
			if (itm.Tag != clip)
			{
				// Drops the old clip's key when it maps to this row, and any other row's mapping
				// of the new clip. Such a row keeps its Tag but is no longer found through
				// FindLVItem.
				Guid oldKey = GetLVItemGID(itm);
				if (ClipLVItems.ContainsKey(oldKey) && ClipLVItems[oldKey] == itm)
				{
					ClipLVItems.Remove(oldKey);
				}
				if (clip != null && ClipLVItems.ContainsKey(clip.GID))
				{
					ClipLVItems.Remove(clip.GID);
				}
				itm.Tag = clip;
				if (clip != null)
				{
					ClipLVItems.Add(clip.GID, itm);
				}
			}
		}
		private IEnumerable<MediaClip> GetLVSelectedClips()
		{
			List<MediaClip> clips = new List<MediaClip>();
			// Clips come in SelectedIndices order, which is the highlighted rows' order.
			foreach (Int32 idx in listView.SelectedIndices)
			{
				ListViewItem lvi = listView.Items[idx];
				MediaClip clip = (MediaClip)lvi.Tag;
				clips.Add(clip);
			}
			return clips;
		}
		private MediaClip[] GetLVSelectedClipArray()
		{
			MediaClip[] clips = new MediaClip[listView.SelectedIndices.Count];
			Int32 i = 0;
			foreach (Int32 idx in listView.SelectedIndices)
			{
				ListViewItem lvi = listView.Items[idx];
				MediaClip clip = (MediaClip)lvi.Tag;
				clips[i++] = clip;
			}
			return clips;
		}
		private Guid[] GetLVSelectedGIDArray()
		{
			// Same as GetLVSelectedClipArray, but only the clips' GIDs are returned.
			Guid[] clips = new Guid[listView.SelectedIndices.Count];
			Int32 i = 0;
			foreach (Int32 idx in listView.SelectedIndices)
			{
				ListViewItem lvi = listView.Items[idx];
				MediaClip clip = (MediaClip)lvi.Tag;
				clips[i++] = clip.GID;
			}
			return clips;
		}
		private IEnumerable<MediaClip> GetLVCheckedClips()
		{
			List<MediaClip> clips = new List<MediaClip>();
			// Rows with a ticked checkbox, which in Checkbox mode are the clips that become the
			// bin's selection.
			foreach (Int32 idx in listView.CheckedIndices)
			{
				ListViewItem lvi = listView.Items[idx];
				MediaClip clip = (MediaClip)lvi.Tag;
				clips.Add(clip);
			}
			return clips;
		}
		private static UInt32 GetTickCount1000()
		{
			return Medulla.GetTickCount1000();
		}
		private static UInt32 AbsTickCount1000Diff(UInt32 a, UInt32 b)
		{
			return Medulla.AbsTickCount1000Diff(a, b);
		}
		private static string GetImagePath(MediaClip clip)
		{
			// The full file name serves as the render source, the image cache path check and the
			// OfflineCache key.
			return clip.GetFullFileName();
		}
		private Boolean GetReallyVisible()
		{
			// Visibility is taken from the parent only when the parent's type name equals one
			// specific page type name. Any other parent counts as visible.
			Boolean RealVisible = true;
			if (Parent != null)
			{
				String TypeName = Parent.GetType().Name;
				if (TypeName == "KryptonPage")
				{
					RealVisible = Parent.Visible;
				}
			}
			return RealVisible;
		}

        /// <summary>
        /// mark all
        /// </summary>
		public void MarkAll()
		{
			if (listView.Items.Count > 0)
			{
				Boolean NeedEvent = false;
				Medulla.VerboseWriteLine("MarkAll");
				// This control's BeginUpdate raises DisableNotifyCount, so adding rows does not
				// queue a bin update for each row.
				BeginUpdate();
				Int32 i = listView.Items.Count;
				while (--i >= 0)
				{
					if (listView.SelectedIndices.Contains(i) == false)
					{
						listView.SelectedIndices.Add(i);
						NeedEvent = true;
					}
				}
				if (listView.FocusedItem == null)
				{
					listView.FocusedItem = listView.Items[0];
				}
                // SelectionChanged fires once, and only when at least one row was added. In
                // Standard mode the bin first takes the rows as its selection, which EndUpdate
                // then reapplies.
                if (NeedEvent)
                {
                    if (Selecting == MediaBinListViewSelecting.Standard)
                    {
                        ListViewSelectionToMediaBin();
                    }
                    OnInteliSelectionChanged();
                }
				EndUpdate();
			}
		}

        /// <summary>
        /// marks the items whose checked state equals checkedOn
        /// </summary>
		public void MarkCheckedItems(Boolean checkedOn)
		{
			if (listView.Items.Count > 0)
			{
				Boolean NeedEvent = false;
				BeginUpdate();
				Int32 i = listView.Items.Count;
				while (--i >= 0)
				{
					ListViewItem itm = listView.Items[i];
					MediaClip clip = (MediaClip)itm.Tag;
					// Highlights rows whose clip is in the bin's SelectedClips when checkedOn is
					// true, or rows whose clip is not in it when checkedOn is false. All other
					// rows are deselected.
					Boolean select = this.SelectedClips.ContainsGID(clip.GID) == checkedOn;
					if (select)
					{
						if (listView.SelectedIndices.Contains(i) == false)
						{
							listView.SelectedIndices.Add(i);
							NeedEvent = true;
						}
					}
					else
					{
						if (listView.SelectedIndices.Contains(i))
						{
							listView.SelectedIndices.Remove(i);
							NeedEvent = true;
						}
					}
				}
				if (listView.FocusedItem == null)
				{
					listView.FocusedItem = listView.Items[0];
				}
				if (NeedEvent)
				{
					OnInteliSelectionChanged();
				}
				EndUpdate();
			}
		}
		

		/// -------------------------------------------------------------------------------------------------
		/// <summary>
		/// Opens the media of a clip, by the OpenMedia event if one is attached.
		/// </summary>
        /// 
		/// <param name="fileName">         Name of the file. </param>
		/// <param name="clip">             The clip. </param>
		/// <param name="media">            [out] The opened media. </param>
		/// <param name="needCloseMedia">   [out] True if the caller has to close the media. </param>
		/// -------------------------------------------------------------------------------------------------
		
		public bool TryOpenMedia(String fileName, MediaClip clip, out ISuperMedia media, out bool needCloseMedia)
		{
			// Without an OpenMedia handler, the file is opened directly with the clip's encryption
			// settings and the caller must close it. With a handler, fileName is ignored.
			if (PrvOpenMedia == null)
			{
				needCloseMedia = true;
				media = SuperMedia.FromPath(fileName, clip.CryptType, clip.CryptKey);
			}
			else
			{
				OpenMediaArgs Args = new OpenMediaArgs();
				Args.Clip = clip;
				OnOpenMedia(Args);
				media = Args.Media;
				needCloseMedia = Args.NeedCloseMedia;
			}
			return (media != null);
		}

		/// -------------------------------------------------------------------------------------------------
		public Size GetDrawImageSize(ISuperMedia media, MediaClip clip, Size preferedSize)
		{
			Size rectSize;
			if (media == null || media.VideoStreamInf == null) 
			{
				rectSize = Size.Empty;
			}
			else
			{
				VideoStreamInfo VideoStreamInf = media.VideoStreamInf;
				Size Data_Bounds = preferedSize;
				// The frame is widened by the pixel aspect ratio, then fitted into the preferred
				// size keeping its proportions. 1920x1080 into 160x120 becomes 213x120 by height
				// and then 160x90 by width.
				rectSize = VideoStreamInf.Size;			
				if (!Rational.IsDisabledOrInvalid(VideoStreamInf.PixelAspectRatio))
				{
					rectSize.Width = (int)(rectSize.Width * VideoStreamInf.PixelAspectRatio.Rate);
				}
                

                if (clip != null)
				{
					// Side effect: the clip's VideoStreamInf is replaced by the opened media's
					// stream info.
					clip.VideoStreamInf = VideoStreamInf;
				}
				
				// Interlaced frames double both the frame height and the allowed height before
				// fitting.
				if (VideoStreamInf.Interlaced)
				{
                    Data_Bounds.Height *= 2;
					rectSize.Height *= 2;
				}
				if (rectSize.Height > Data_Bounds.Height)
				{
                    rectSize.Width = rectSize.Width * Data_Bounds.Height / rectSize.Height;
					rectSize.Height = Data_Bounds.Height;
				}
				if (rectSize.Width > Data_Bounds.Width)
				{
					rectSize.Height = rectSize.Height * Data_Bounds.Width / rectSize.Width;
					rectSize.Width = Data_Bounds.Width;
				}
			}
			return rectSize;
		}

		/// ------------------------------------------------------------------------------------------------
        /// <summary>   Default draw image. </summary>
        /// 
        /// <param name="e">        . </param>
        /// -------------------------------------------------------------------------------------------------

        public void DefaultDrawImage(DrawImageEventArgs e)
		{
			DefaultDrawImage(GetImagePath(e.Clip), e.TC, e);
		}

		/// -------------------------------------------------------------------------------------------------
        /// <summary>   Default draw image. </summary>
        /// 
		/// <param name="fileName"> Filename of the file. </param>
		/// <param name="tc">       The tc. </param>
        /// <param name="e">        Draw image event information. </param>
		/// -------------------------------------------------------------------------------------------------

		public void DefaultDrawImage(String fileName, TimeCode tc, DrawImageEventArgs e)
		{
			ISuperMedia media = null;
			Boolean needCloseMedia = false;
			try
			{
				MediaClip clip = e.Clip;
				// Offline starts out true and becomes false only when a bitmap was actually drawn.
				e.Offline = true;
				// A path that failed once is skipped on later paints while it stays in
				// OfflineCache.
				if (OfflineCache.ContainsKey(fileName))
				{
					// File not found in previous try
					return;
				}
				if (TryOpenMedia(fileName, clip, out media, out needCloseMedia))
				{
					Size rectSize = GetDrawImageSize(media, clip, e.Bounds.Size);
					if (rectSize != Size.Empty)
					{
						ISuperVidFrame frame = media.GetVideoFrame(rectSize, tc, MediaParam.MediaFormat_BGR_UNIT8);
						if (frame != null)
						{
                            Bitmap bmp = frame.CreateBitmap(MedullaMedia.DeinterlaceModeType.Blend);
							if (bmp != null)
							{
								// The frame is centered in Bounds: a 122-pixel-wide bitmap in
								// 160-pixel bounds starts 19 pixels in. ImageBounds records where
								// it landed.
								e.ImageBounds.X = e.Bounds.X + (e.Bounds.Width - bmp.Width) / 2;
								e.ImageBounds.Y = e.Bounds.Y + (e.Bounds.Height - bmp.Height) / 2;
								e.ImageBounds.Width = bmp.Width;
								e.ImageBounds.Height = bmp.Height;
								e.Graphics.DrawImage(bmp, e.ImageBounds.X, e.ImageBounds.Y);
								e.Offline = false;
								bmp.Dispose();
							}
							// The frame and its bitmap are released once the bitmap has been drawn.
							frame.Close();
						}
					}
				}
				if (e.Offline)
				{
					OfflineCache[fileName] = DateTime.Now;
				}
			}
			catch (Exception EX)
			{
				Medulla.DebugException(EX);
			}
			finally
			{
				// Media is closed only when TryOpenMedia reported that the caller owns it.
				if (media != null)
				{
					if (needCloseMedia)
					{
						media.Close();
					}
				}
			}
		}
		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Starts editing the name of the focused clip. </summary>
		/// -------------------------------------------------------------------------------------------------

		public void Rename()
		{
			// Editing starts only when renaming is allowed and a row has focus.
			// listView_AfterLabelEdit completes it.
			if (listView.LabelEdit)
			{
				if (listView.FocusedItem != null)
				{
					Medulla.VerboseWriteLine("Begin rename Clip");
					listView.FocusedItem.BeginEdit();
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Suspends notifications. </summary>
		/// -------------------------------------------------------------------------------------------------

		public void BeginUpdate()
		{
			// Calls nest through the counter and must be paired with EndUpdate.
			DisableNotifyCount++;
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Resumes notifications and updates items and selection. </summary>
		/// -------------------------------------------------------------------------------------------------

		public void EndUpdate()
		{
			// Every EndUpdate rebuilds the rows and reapplies the bin selection, even when an
			// outer BeginUpdate is still open.
			DisableNotifyCount--;
			UpdateListViewItems();
			UpdateListViewSelection();
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Invalidates the list view. </summary>
		/// -------------------------------------------------------------------------------------------------

		public new void Invalidate()
		{
			// Hides Control.Invalidate() for calls made through this type and repaints the list
			// view instead.
			listView.Invalidate();
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Sets the sort column and order. </summary>
		/// -------------------------------------------------------------------------------------------------

		public void SetColumnSorting(Int32 columnIndex, SortOrder order)
		{
			if (columnIndex < 0)
			{
				// A negative index selects position 6, which in the built-in service is the
				// source-path column.
				columnIndex = 6; // SourcePath
			}
			if ((this.SortColumnIndex != columnIndex) || (this.SortColumnOrder != order))
			{
				this.SortColumnIndex = columnIndex;
				this.SortColumnOrder = order;
				// Headers and order are updated immediately once initialized. Before that, only
				// the sorter values are stored.
				if (Initialized && Sorter != null)
				{
					UpdateColumnText();
					listView.Sort();
					if (listView.FocusedItem != null)
					{
						listView.FocusedItem.EnsureVisible();
					}
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Clears the image cache. </summary>
		/// -------------------------------------------------------------------------------------------------

		public void ClearImageCache()
		{
			foreach (ImageCacheItem cache in ImageCache.Values)
			{
				cache.Image.Dispose();
			}
			ImageCache.Clear();
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Removes the cached image of a clip. </summary>
		/// 
		/// <param name="clip">         The clip. </param>
		/// -------------------------------------------------------------------------------------------------

		public Boolean RemoveCacheImageOf(MediaClip clip)
		{
			// Returns true only when an entry for the clip existed and was removed.
			Boolean LResult = false;
			if (clip != null)
			{
				LResult = RemoveCacheImageOf(clip.GID);
			}
			return LResult;
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Removes the cached image of a clip. </summary>
		/// 
		/// <param name="clipID">   Identifier for the clip. </param>
		/// -------------------------------------------------------------------------------------------------

		public Boolean RemoveCacheImageOf(Guid clipID)
		{
		  Boolean LResult = false;
          if (ImageCache.ContainsKey(clipID))
			{
				ImageCache[clipID].Image.Dispose();
				ImageCache.Remove(clipID);
				LResult = true;
			}
			return LResult;
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Adds an image of a clip to the cache. </summary>
		/// 
		/// <param name="clip">     The clip. </param>
		/// <param name="image">    The image. </param>
		/// <param name="tc">       The tc. </param>
		/// -------------------------------------------------------------------------------------------------

		private void AddCacheImage(MediaClip clip, Image image, TimeCode tc)
		{
            if (ImageCache.ContainsKey(clip.GID))
            {
                ImageCacheItem cache = ImageCache[clip.GID];
                // A replaced cached image is disposed unless it is the same object being stored
                // again. RenderCacheImage stores cache hits again on every paint.
                if (cache.Image != null && cache.Image != image)
                {
                    cache.Image.Dispose();
                }
            }
            ImageCache[clip.GID] = new ImageCacheItem(image, GetImagePath(clip), tc);
        }

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Render cache image. </summary>
		/// 
		/// <param name="bgImage">      The background image. </param>
		/// <param name="renderEnabled">. </param>
		/// 
		/// <returns>   true if it succeeds, false if it fails. </returns>
		/// -------------------------------------------------------------------------------------------------

		private Boolean RenderCacheImage(DrawImageEventArgs e, Bitmap bgImage, Boolean renderEnabled)
		{
			Image image = null;
			String fileName = GetImagePath(e.Clip);
			Boolean InCache = false;
			// A cached image is reused only if its path and time code match. Otherwise image stays
			// null and a new render is needed.
			if (ImageCache.ContainsKey(e.Clip.GID))
			{
				ImageCacheItem Data = ImageCache[e.Clip.GID];
				if (Data.Path == fileName && Data.TC == e.TC)
				{
					image = Data.Image;
				}
				if (image == null)
				{
					InCache = true;
				}
				else
				{
					// A cached image less than half the target size in both dimensions is rendered
					// again. 60x34 for a 160x90 target is rerendered, but 100x56 is not.
					if (image.Width * 2 < e.ImageBounds.Width && image.Height * 2 < e.ImageBounds.Height)
					{
						image = null;
					}
				}
			}
			if (image == null)
			{
				// Without permission to render, a miss returns false, and DrawImageItem queues the
				// rectangle for a repaint after the next idle.
				if (renderEnabled)
				{
					// Erst einmal in das eigentliche Video zeichnen
                    try
                    {
                        Waiting = true;
						if (PrvDrawImage != null)
						{
							// The handler or DefaultDrawImage draws into e.Graphics, which
							// DrawImageItem points at the offscreen bitmap bgImage.
							OnDrawImage(e);
                        }
                        else
						{
							DefaultDrawImage(fileName, e.TC, e);
                        }
						InCache = e.Offline;
						if (InCache)
						{
							// Offline
                            String Txt = Localize.Txt_Status_MediaOffline_D54C135DC7BB4159B49217B63F103F86;
							// Assigns the list view's font to this control's Font property, which
							// the measuring and drawing below then use.
							Font = this.listView.Font;
							Rectangle imageBounds = new Rectangle(
								e.ImageBounds.X,
								e.ImageBounds.Y,
								24, 24);
							SizeF Size = e.Graphics.MeasureString(Txt, Font);

							Rectangle textBounds = new Rectangle(
								e.ImageBounds.X,
								e.ImageBounds.Y,
								(int)Size.Width + e.Item.Font.Height/2,
								(int)Size.Height);
							Int32 Gap = 4;
							int both = textBounds.Height + imageBounds.Height + Gap;
							// The 24-pixel icon and the text are stacked with a 4-pixel gap and
							// centered vertically. With a 90-pixel area and 15-pixel text, the
							// block is 43 high and starts 23 pixels down.
							int begin = e.ImageBounds.Y + (e.ImageBounds.Height - both) / 2;
							imageBounds.Y = begin;
							imageBounds.X = e.ImageBounds.X + (e.ImageBounds.Width - imageBounds.Width) / 2;
							textBounds.Y = begin + imageBounds.Height + Gap;
							textBounds.X = e.ImageBounds.X + (e.ImageBounds.Width - textBounds.Width) / 2;
							e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
							e.Graphics.DrawString(
								Txt, Font,
								Brushes.OrangeRed,
								textBounds
								);
							e.Graphics.DrawImage(Properties.Resources.forbidden32, imageBounds);
						}
						else
						{
							// The drawn area is copied out of bgImage into its own 24-bit bitmap,
							// which becomes the cache entry.
							Bitmap bmp = new Bitmap(
								e.ImageBounds.Width,
								e.ImageBounds.Height,
								PixelFormat.Format24bppRgb);
							using (Graphics g = Graphics.FromImage(bmp))
							{
								g.DrawImage(
									bgImage,
									new Rectangle(0, 0, bmp.Width, bmp.Height),
									e.ImageBounds,
									GraphicsUnit.Pixel);
							}
							image = bmp;
						}
					}
                    finally
                    {
                        Waiting = false;
                    }
                }
			}
			else
			{
				// A cached image is fitted into ImageBounds keeping its aspect, then centered in
				// Bounds. 320x180 into 160x120 becomes 160x90, offset 15 pixels down.
				Size rectSize = image.Size;
				if (rectSize.Width > e.ImageBounds.Width)
				{
					rectSize.Height = rectSize.Height * e.ImageBounds.Width / rectSize.Width;
					rectSize.Width = e.ImageBounds.Width;
				}
				if (rectSize.Height > e.ImageBounds.Height)
				{
					rectSize.Width = rectSize.Width * e.ImageBounds.Height / rectSize.Height;
					rectSize.Height = e.ImageBounds.Height;
				}
				e.ImageBounds.X = e.Bounds.X + (e.Bounds.Width - rectSize.Width) / 2;
				e.ImageBounds.Y = e.Bounds.Y + (e.Bounds.Height - rectSize.Height) / 2;
				e.ImageBounds.Width = rectSize.Width;
				e.ImageBounds.Height = rectSize.Height;
				e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
				e.Graphics.DrawImage(image, e.ImageBounds);
			}
			// Every non-null image is stored again, recording the current path and time code.
			if (image != null)
			{               
                AddCacheImage(e.Clip, image, e.TC);
			}
			// The drawn offline placeholder counts as drawn as well.
			return (image != null || e.Offline);
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Draws an item in details view. </summary>
		/// 
		/// <param name="e">    Draw list view item event information. </param>
		/// -------------------------------------------------------------------------------------------------

		private void DrawDetailsItem(DrawListViewItemEventArgs e)
		{
			// Details rows use the list view's default drawing in every selecting mode.
			e.DrawDefault = true;

			switch (Selecting)
			{
				case MediaBinListViewSelecting.None:
				case MediaBinListViewSelecting.Checkbox:
					break;
				case MediaBinListViewSelecting.Standard:
					if (BinClips != null && e.ItemIndex >= 0)
					{
						Int32 itemIndex = e.ItemIndex;
						Int32 binCount = BinClips.Count;
					}
					break;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Draws an item in icon view. </summary>
		/// -------------------------------------------------------------------------------------------------

		private void DrawImageItem(DrawListViewItemEventArgs e)
		{
			Boolean hovering = this.HoveringItem == e.Item;
			Rectangle labelRect = this.listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Label);
			Rectangle iconRect = this.listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Icon);
			Rectangle itemRect = this.listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.ItemOnly);
			Rectangle entireRect = this.listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Entire);
			UInt32 tick1000 = GetTickCount1000();
			// The whole item, including the label, is drawn here instead of by the list view.
			e.DrawDefault = false;
			Graphics gr = e.Graphics;
			DrawImageEventArgs PEA = new DrawImageEventArgs();
			Rectangle drawRect;
			MediaClip clip = (MediaClip)e.Item.Tag;
			Boolean selected = e.Item.Selected;
			// A thick solid frame marks the caret clip, or the only highlighted row. Other
			// highlighted rows get a thinner dashed frame.
			Boolean first = (clip == this.CaretClip) || this.listView.SelectedItems.Count == 1;
			Boolean focused = e.Item.Focused;
			// Frames are rendered only for the focused row, the hovered row, or within 500 units
			// of the last idle pass. Paints at other times use the cache or are postponed.
			Boolean isVisible = focused || hovering || (AbsTickCount1000Diff(this.LastIdelTick, tick1000) < 500);
			Boolean renderOk = false;
			drawRect = iconRect;
			// The thumbnail area is the icon rectangle shrunk by 2 pixels on each side. It is
			// drawn offscreen first and copied in one call.
			drawRect.Inflate(-2,-2);
			PEA.Bounds = drawRect;
			PEA.Graphics = gr;
			PEA.Item = e.Item;
			PEA.Clip = clip;
			using (Bitmap drawImage = new Bitmap(drawRect.Width, drawRect.Height, PixelFormat.Format32bppRgb))
			{
				using (Graphics drawGraph = Graphics.FromImage(drawImage))
				{
					Rectangle localBounds = drawRect;
					localBounds.X = 0;
					localBounds.Y = 0;
					PEA.Graphics = drawGraph;
					PEA.Bounds = localBounds;
					PEA.ImageBounds = localBounds;
					// The hovered item shows its scrubbed frame, all others their display frame.
					PEA.TC = hovering ? GetImageDisplayTC(clip, this.HoveringClipTime) : GetImageDisplayTC(clip);
					using (Brush b = new SolidBrush(this.BackColor))
					{
						drawGraph.FillRectangle(b, localBounds);
					}
					renderOk = RenderCacheImage(PEA, drawImage, isVisible);
					if (renderOk)
					{
						// Unselected clips are hatched with semi-transparent black when
						// RespectSelectedClips is on.
						if (this.RespectSelectedClips && PEA.Clip.Selected == false)
						{
							// nicht ausgewählte Clips stressen
							using (Brush b = new HatchBrush(HatchStyle.BackwardDiagonal, System.Drawing.Color.Transparent, System.Drawing.Color.FromArgb(120, System.Drawing.Color.Black)))
							{
								drawGraph.FillRectangle(b, PEA.ImageBounds);
							}
						}
						if (hovering)
						{
							using (Pen p = new Pen(this.ImageFrameSelectedBorderColor))
							{
								// Shrinking by one pixel keeps the right and bottom edges inside
								// the bitmap, because DrawRectangle covers width + 1 pixels.
								localBounds.Width -= 1;
								localBounds.Height -= 1;
								PEA.ImageBounds.Intersect(localBounds);
								drawGraph.DrawRectangle(p, PEA.ImageBounds);
							}
						}
						else
						{
							if (selected)
							{
								using (Pen p = new Pen(this.ImageFrameSelectedBorderColor, first ? 4 : 2))
								{
									if (!first)
									{
										p.DashStyle = DashStyle.Dash;
									}
									// Pulled in by 2 pixels so the 4-pixel or 2-pixel pen stays
									// inside the bitmap.
									localBounds.Inflate(-2, -2);
									PEA.ImageBounds.Intersect(localBounds);
									drawGraph.DrawRectangle(p, PEA.ImageBounds);
								}
							}
							else
							{
								using (Pen p = new Pen(this.ImageFrameNormalBorderColor))
								{
									localBounds.Width -= 1;
									localBounds.Height -= 1;
									PEA.ImageBounds.Intersect(localBounds);
									drawGraph.DrawRectangle(p, PEA.ImageBounds);
								}
							}
						}
					}
				}
				if (renderOk)
				{
					gr.DrawImageUnscaled(drawImage, drawRect.Location);
				}
				else
				{
					// Skipped icon rectangles are merged into one bounding rectangle, which
					// AsyncRedrawImages invalidates on the next idle pass.
					if (RedrawImageBounds == Rectangle.Empty)
					{
						RedrawImageBounds = iconRect;
					}
					else
					{
						RedrawImageBounds = Rectangle.Union(RedrawImageBounds, iconRect);
					}
				}
			}
			TextFormatFlags myTextFormatFlags = (
				TextFormatFlags.EndEllipsis |
				TextFormatFlags.HorizontalCenter |
				TextFormatFlags.SingleLine
				);
			// The label spans the whole item width, on one line, truncated with an ellipsis.
			labelRect.X = itemRect.X;
			labelRect.Width = itemRect.Width;
			TextRenderer.DrawText(gr, e.Item.Text, e.Item.Font,
				labelRect, selected ? SystemColors.HighlightText : this.ForeColor,
				this.listView.BackColor, myTextFormatFlags);

			if (hovering)
			{
				Rectangle r = entireRect;
				TimeCode duration = GetImageDisplayDurationTC(clip);
				Boolean noAnimTimeline = duration.Time == 0;
				float bordersize = noAnimTimeline ? 1 : 2;
				using (Pen outline = new Pen(BackColor, bordersize + 2))
				{
					using (Pen light = new Pen(noAnimTimeline ? Color.Silver : this.ImageFrameHoverBorderColor, bordersize))
					{
						// The scrub line sits at the hover position across the full item. At 0.5
						// in a 162-pixel item it is at X + 81. The wider back-colored pen
						// underneath gives it an outline.
						int HR = r.X + (int)(this.HoveringClipTime * (r.Width - 2)) + 1;
						gr.DrawLine(outline, HR, r.Top + 1, HR, r.Bottom - 1);
						gr.DrawLine(light, HR, r.Top + 1, HR, r.Bottom - 1);
					}
				}
			}
			// The list view draws no insertion mark in owner-draw mode, so a red bar is drawn
			// before or after the item, vertical for Left alignment and horizontal for Top
			// alignment.
			if (e.ItemIndex == this.listView.InsertionMark.Index)
			{
				// Draw the insertion mark according to the current alignment.
				using (Pen p = new Pen(Color.Red, 4))
				{
					Rectangle itemBounds = 
					    this.listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Entire);
					if (this.listView.Alignment == ListViewAlignment.Left)
					{
						if (this.listView.InsertionMark.AppearsAfterItem)
						{
							// Mark appears after item.
							e.Graphics.DrawLine(p, itemBounds.Right - 2, itemBounds.Top, itemBounds.Right - 2, itemBounds.Bottom);
						}
						else
						{
							// Mark appears before item.
							e.Graphics.DrawLine(p, itemBounds.Left + 2, itemBounds.Top, itemBounds.Left + 2, itemBounds.Bottom);
						}
                    }
					else
					if (this.listView.Alignment == ListViewAlignment.Top)
					{
						if (this.listView.InsertionMark.AppearsAfterItem)
						{
							// Mark appears after item.
							e.Graphics.DrawLine(p, itemBounds.Left, itemBounds.Bottom - 2, itemBounds.Right, itemBounds.Bottom - 2);
						}
						else
						{
							// Mark appears before item.
							e.Graphics.DrawLine(p, itemBounds.Left, itemBounds.Top + 2, itemBounds.Right, itemBounds.Top + 2);
						}
					}
				}
			}
		}
		private void GetDropTargetInfo(DragEventArgs e, out Int32 targetIndex, out Boolean appearsAfterItem)
		{
			Point point = new Point(e.X, e.Y);
			// Retrieve the client coordinates of the mouse position.
			point = this.listView.PointToClient(point);
			targetIndex = this.listView.InsertionMark.NearestIndex(point);
			appearsAfterItem = false;
			// The mark goes after the item when the point is past its middle. With Left alignment,
			// an item at 300 that is 100 wide puts X 360 after it.
			if (targetIndex >= 0)
			{
				Rectangle itemBounds = this.listView.GetItemRect(targetIndex);
				if (this.listView.Alignment == ListViewAlignment.Left)
				{
					if (point.X > itemBounds.Left + (itemBounds.Width / 2))
					{
						// Mark appears after item.
						appearsAfterItem = true;
					}
					else
					{
						// Mark appears before item.
						appearsAfterItem = false;
					}
				}
				else
				{
					if (point.Y > itemBounds.Top + (itemBounds.Height / 2))
					{
						// Mark appears after item.
						appearsAfterItem = true;
					}
					else
					{
						// Mark appears before item.
						appearsAfterItem = false;
					}
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Drag over=> filename. </summary>
		/// 
		/// <param name="e">    Drag event information. </param>
		/// <param name="data"> Information describing the data object. </param>
		/// -------------------------------------------------------------------------------------------------

		private void DragOver_FileDropList(DragEventArgs e, DataObject data)
		{
			Int32 targetIndex;
			Boolean appearsAfterItem;
			StringCollection col = data.GetFileDropList();
			GetDropTargetInfo(e, out targetIndex, out appearsAfterItem);
			// The drop is allowed as a copy if at least one file passes QuickCanLoadCheck.
			// Otherwise the mark is hidden by setting its index to -1.
			foreach (String fileName in col)
			{
				if (MediaServiceComponent.QuickCanLoadCheck(fileName))
				{
					e.Effect = DragDropEffects.Copy;
					break;
				}
			}
			if (e.Effect == DragDropEffects.None)
			{
				targetIndex = -1;
			}
			if (this.listView.InsertionMark.Index != targetIndex || this.listView.InsertionMark.AppearsAfterItem != appearsAfterItem)
			{
				// The drag image is hidden around Refresh, so the repaint does not leave copies of
				// it behind.
				Medulla.DragImageList.DragShowNolock(false);
				this.listView.InsertionMark.Index = targetIndex;
				this.listView.InsertionMark.AppearsAfterItem = appearsAfterItem;
				this.listView.Refresh();
				Medulla.DragImageList.DragShowNolock(true);
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Drag over=> bin value. </summary>
		/// 
		/// <param name="e">    Drag event information. </param>
		/// <param name="data"> Information describing the data. </param>
		/// -------------------------------------------------------------------------------------------------

		private void DragOver_ValueSetData(DragEventArgs e, DragValueSetData data)
		{
			Int32 targetIndex;
			Boolean appearsAfterItem;
			GetDropTargetInfo(e, out targetIndex, out appearsAfterItem);
			// Clips can be dropped on an item, or anywhere in an empty list.
			if (targetIndex >= 0 || listView.Items.Count == 0)
			{
				e.Effect = DragDropEffects.All;
			}
			if (this.listView.InsertionMark.Index != targetIndex || this.listView.InsertionMark.AppearsAfterItem != appearsAfterItem)
			{
				Medulla.DragImageList.DragShowNolock(false);
				this.listView.InsertionMark.Index = targetIndex;
				this.listView.InsertionMark.AppearsAfterItem = appearsAfterItem;
				this.listView.Refresh();
				Medulla.DragImageList.DragShowNolock(true);
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Drag drop=> filename. </summary>
		/// 
		/// <param name="e">    Drag event information. </param>
		/// <param name="data"> Information describing the data object. </param>
		/// -------------------------------------------------------------------------------------------------

		private void DragDrop_FileDropList(DragEventArgs e, DataObject data)
		{
			List<String> ToDo = new List<String>();
			Medulla.DragImageList.DragLeave(listView);
			// Files are imported only when a mark is shown or the list is empty.
			if (this.listView.InsertionMark.Index >= 0 || listView.Items.Count == 0)
			{
				StringCollection col = data.GetFileDropList();
				Int32 index = this.listView.InsertionMark.Index;
				// The target becomes the position after the marked item when needed. Past the last
				// row it is -1: with 5 rows, after row 3 gives 4, and after row 4 gives -1.
				if (this.listView.InsertionMark.AppearsAfterItem)
				{
					index++;
				}
				if (index >= this.listView.Items.Count)
				{
					index = -1;
				}
				ClearInsertionMark();
				// The target row is highlighted. With nothing highlighted the index passed on is
				// -1.
				if (listView.SelectedIndices.Count != 1 || listView.SelectedIndices[0] != index)
				{
					listView.SelectedIndices.Clear();
					if (index >= 0)
					{
						listView.SelectedIndices.Add(index);
					}
				}
				if (listView.SelectedIndices.Count == 0)
				{
					index = -1;
				}
				foreach (String fileName in col)
				{
					if (MediaServiceComponent.QuickCanLoadCheck(fileName))
					{
						ToDo.Add(fileName);
					}
				}
				// Only files that pass QuickCanLoadCheck are handed to the bin service.
				this.MediaBinService.InsertMediaRange(index, ToDo);
			}
			ClearInsertionMark();
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Drag drop=> bin value. </summary>
		/// 
		/// <param name="e">    Drag event information. </param>
		/// <param name="data"> Information describing the data. </param>
		/// -------------------------------------------------------------------------------------------------

		private void DragDrop_ValueSetData(DragEventArgs e, DragValueSetData data)
		{
			Medulla.DragImageList.DragLeave(listView);
			if (this.listView.InsertionMark.Index >= 0 || listView.Items.Count == 0)
			{
				// Moves act only on the first dragged clip, found in this control's bin by its
				// GID.
				MediaClip clip = MediaClipBin.BinClips.FindByGID(data.Keys[0]);
				ListViewItem itm = listView.InsertionMark.Index >= 0 ?
					listView.Items[listView.InsertionMark.Index] : null;
				MediaClip next = itm == null ? null : (MediaClip)itm.Tag;
				// DragStarted is true only inside this control's own DoDragDrop call, so the drop
				// reorders clips within the same bin.
				if (DragStarted)
				{
					if (next != null)
					{
						if (this.listView.InsertionMark.AppearsAfterItem)
						{
							this.MediaClipBin.MoveAfter(clip, next);
						}
						else
						{
							this.MediaClipBin.MoveBefore(clip, next);
						}
					}

					// The move changed the bin order, so the rows are rebuilt on the next idle
					// pass.
					NeedAsyncUpdateListViewItems();
				}
				else
				{
					PasteEventArgs Args = new PasteEventArgs();
					Int32 index = this.listView.InsertionMark.Index;
					if (this.listView.InsertionMark.AppearsAfterItem)
					{
						index++;
					}
					if (index >= this.listView.Items.Count)
					{
						index = -1;
					}
					ClearInsertionMark();
					if (listView.SelectedIndices.Count != 1 || listView.SelectedIndices[0] != index)
					{
						listView.SelectedIndices.Clear();
						if (index >= 0)
						{
							listView.SelectedIndices.Add(index);
						}
					}

					// Drops from elsewhere go to a Paste handler when one is attached. Otherwise
					// clips from another list control of this type are cloned.
					if (PrvPaste != null)
					{
						Args.CB = data.CreateClipboardData();
						if (Args.CB != null)
						{
							OnPaste(Args);
						}
					}
					else
					if (data.Owner != this && data.Owner is MediaBinListViewControl)
					{
						MediaBinListViewControl owner = (MediaBinListViewControl)data.Owner;
						List<MediaClip> cps = new List<MediaClip>();
						if (owner.MediaClipBin != null)
						{
							// -1 becomes 0 here, so in that case the copies are inserted at the
							// top of this bin.
							if (index < 0)
							{
								index = 0;
							}
							foreach (Guid clipId in data.Keys)
							{
								clip = owner.MediaClipBin.BinClips.FindByGID(clipId);
								if (clip != null)
								{
									MediaClip cp = clip.Clone();
									this.MediaClipBin.BinClips.Insert(index, cp);
									cps.Add(cp);
									index++;
								}
							}
							// The inserted copies become the bin's whole selection.
							this.MediaClipBin.SelectedClips.ClearAddRange(cps);
						}
					}
				}
			}
			ClearInsertionMark();
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Drag make image=> details. </summary>
		/// 
		/// <param name="dragItem"> The drag item. </param>
		/// -------------------------------------------------------------------------------------------------

		private void Drag_MakeImage_Details(ListViewItem[] dragItem)
		{
			// The drag image is the first row's text over a translucent highlight, capped at
			// 256x256.
			Size drItemSize = new Size(Math.Min(256, dragItem[0].Bounds.Size.Width), Math.Min(256, dragItem[0].Bounds.Size.Height));
			this.imageListDrag.Images.Clear();
			this.imageListDrag.ImageSize = drItemSize;
			Bitmap bmp = new Bitmap(drItemSize.Width, drItemSize.Height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				using (Brush b = new SolidBrush(Color.FromArgb(160, SystemColors.Highlight)))
				{
					g.FillRectangle(b, 0, 0, bmp.Width, bmp.Height);
				}
				using (Brush b = new SolidBrush(listView.ForeColor))
				{
					g.DrawString(dragItem[0].Text, listView.Font, b, 0, 1);
				}
			}
			imageListDrag.Images.Add(bmp);
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Drag make image=> icon. </summary>
		/// 
		/// <param name="dragItem"> The drag item. </param>
		/// -------------------------------------------------------------------------------------------------

		private void Drag_MakeImage_Icon(ListViewItem[] dragItem)
		{
			// The first item's thumbnail is fitted into 180x180 keeping its aspect, so 250x200
			// becomes 180x144. Without a cached image only the highlight fill shows.
			Size drMax = new Size(180, 180);
			Size drImgSize = dragItem[0].Bounds.Size;
			if (drImgSize.Width > drMax.Width)
			{
				drImgSize.Height = drImgSize.Height * drMax.Width / drImgSize.Width;
				drImgSize.Width = drMax.Width;
			}
			if (drImgSize.Height > drMax.Height)
			{
				drImgSize.Width = drImgSize.Width * drMax.Height / drImgSize.Height;
				drImgSize.Height = drMax.Height;
			}
			this.imageListDrag.Images.Clear();
			this.imageListDrag.ImageSize = drImgSize;
			Bitmap bmp = new Bitmap(drImgSize.Width, drImgSize.Height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				using (Brush b = new SolidBrush(Color.FromArgb(160, SystemColors.Highlight)))
				{
					g.FillRectangle(b, 0, 0, bmp.Width, bmp.Height);
				}
				MediaClip clip = (MediaClip)dragItem[0].Tag;
				if (ImageCache.ContainsKey(clip.GID))
				{
					Image Data = ImageCache[clip.GID].Image;
					if (Data != null)
					{
						g.DrawImage(Data, 0, 0, drImgSize.Width, drImgSize.Height);
					}
				}
			}
			imageListDrag.Images.Add(bmp);
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Drag make image. </summary>
		/// 
		/// <param name="dragItem"> The drag item. </param>
		/// -------------------------------------------------------------------------------------------------

		private void Drag_MakeImage(ListViewItem[] dragItem)
		{
			// The View property reports SmallIcon for the emulated small mode, so that mode and
			// Tile and List build no new image.
			switch (View)
			{
				case View.Details:
					Drag_MakeImage_Details(dragItem);
					break;
				case View.LargeIcon:
					Drag_MakeImage_Icon(dragItem);
					break;
				default:
					return;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Close details view. </summary>
		/// -------------------------------------------------------------------------------------------------

		private void CloseDetailsView()
		{
			if (DetailsViewText != null)
			{
				// Clearing the stored text makes the next ShowDetailsView call show the tooltip
				// again, even with the same title and position.
				DetailsViewText = null;
			}
			detailsToolTip.Hide(this);
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Show details view. </summary>
		/// 
		/// <param name="title">        The title. </param>
		/// <param name="text">         The text. </param>
		/// <param name="location">     The location. </param>
		/// -------------------------------------------------------------------------------------------------

		private void ShowDetailsView(String title, String text, Point location)
		{
			// Repeated calls with the same content and position do nothing. Empty text shows the
			// title as the body with no title bar.
			if (DetailsViewText != text || DetailsViewTitle != title || DetailsViewLocation != location)
			{
				if (String.IsNullOrEmpty(text))
				{
                    detailsToolTip.ToolTipTitle = "";
                    detailsToolTip.Show(title, this, location);
				}
				else
				{
                    detailsToolTip.ToolTipTitle = title;
                    detailsToolTip.Show(text, this, location);
                }
                DetailsViewText = text;
				DetailsViewTitle = title;
				DetailsViewLocation = location;
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Show above details view. </summary>
		/// 
		/// <param name="title">            The title. </param>
		/// <param name="text">         The text. </param>
		/// <param name="mouseLocation">    Location of the mouse. </param>
		/// -------------------------------------------------------------------------------------------------

		private void ShowAboveDetailsView(String title, String text, Point mouseLocation)
		{
			Int32 Height;
			Int32 Width;
			using (Graphics gr = this.CreateGraphics())
			{
				SizeF titleSize = gr.MeasureString(title, Font);
				SizeF textSize = gr.MeasureString(text, Font);
				Width = (Int32)Math.Max(titleSize.Width, textSize.Width);
				Height = (Int32)(titleSize.Height + textSize.Height);
			}
			// Moves the tooltip above the mouse by its measured height plus one line, centered on
			// the mouse X. 30 pixels of text with a 12-pixel font at Y 100 gives 58.
			mouseLocation.Y -= Height + Font.Height;
			mouseLocation.X -= Width / 2;
			// Near the top edge the Y is set to a fixed negative offset of its height plus three
			// lines.
			if (mouseLocation.Y < 5)
			{
				mouseLocation.Y = -Height - Font.Height * 3;
			}
			ShowDetailsView(title, text, mouseLocation);
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Timecode smpte text. </summary>
		/// 
		/// <param name="tc">   The tc. </param>
		/// 
		/// <returns>   A String. </returns>
		/// -------------------------------------------------------------------------------------------------

		private static String TimeCodeSmpteText(TimeCode tc)
		{
			return MedullaMedia.SmpteTimeCodeTextFrom(tc, MediaSingletonComponent.Singleton.TimeCodeFormat);
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Time range text. </summary>
		/// 
		/// <param name="inTC">             The in time code. </param>
		/// <param name="outTC">            The out time code. </param>
		/// <param name="needOutCorrection">The need out correction. </param>
		/// 
		/// <returns>   A String. </returns>
		/// -------------------------------------------------------------------------------------------------

		private static String TimeRangeText(TimeCode inTC, TimeCode outTC, Boolean needOutCorrection)
		{
			// Invalid in or out points give a length of 0, and the raw time codes are shown.
			Double length = 0;
			if (TimeCode.IsDisabledOrInvalid(inTC) == false && TimeCode.IsDisabledOrInvalid(outTC) == false)
			{
				if (needOutCorrection)
				{
					// The length uses the uncorrected out point, so a 0 s to 10 s range reports 10
					// s while the shown out point is one frame before 10 s.
					length = outTC.Time - inTC.Time;
					outTC.Value -= outTC.Step;
				}
				else
				{
					length = outTC.Time - inTC.Time;
				}
			}
			return String.Format("{0}  --  {1}  ({2})",
				TimeCodeSmpteText(inTC),
				TimeCodeSmpteText(outTC),
				MediaPropertyComponent.TimeText(length)
				);
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Handler, called when the medulla singleton idle. </summary>
		/// -------------------------------------------------------------------------------------------------

		private void MedullaSingleton_Idle(object sender, EventArgs e)
		{
			// Skipped while notifications are suppressed or while the list is not really visible.
			// Queued work waits for a later idle pass.
			if (DisableNotifyCount == 0)
			{
				Boolean Enter = false;
				try
				{
					if (Medulla.IsControlReallyVisible(listView))
					{
						// Held for the whole pass, so MMediaModifiedCommand_Command cannot add to
						// the clip queue while it is being drained.
						Monitor.Enter(this);
						Enter = true;
						// On the first visible idle, headers are built and the saved column layout
						// is applied.
						if (NeedSetup)
						{
							NeedSetup = false;
							UpdateColumnText();
							LoadListViewColumnOrderText();
						}
						// The steps run in order: clip IDs become bin indices, friend selection,
						// caret, bin sync and row rebuild, row refresh, skipped-image repaint, and
						// hover. Queued indices are thus handled in the same pass.
						AsynUpdateClips();
						AsynUpdateSelectionFromFriendListView();
                        AsynUpdateCaret();
                        AsyncUpdateBinSelection();
                        AsynUpdateItems();
						AsyncRedrawImages();
						HoverIdle();
                        // Stamps the time DrawImageItem checks to decide whether frames may be
                        // rendered.
                        LastIdelTick = GetTickCount1000();
					}
				}
				catch (Exception ex)
				{
					Medulla.DebugException(ex);
				}
				finally
				{
					if (Enter)
					{
						Monitor.Exit(this);						
					}
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Handler, called when the media singleton property changed. </summary>
		/// -------------------------------------------------------------------------------------------------

		private void MediaSingleton_PropertyChanged(object sender, EventArgs e)
		{
			// Repaints everything, since texts use the singleton's TimeCodeFormat.
			this.listView.Invalidate();
		}

		/// -------------------------------------------------------------------------------------------------
		//
		//  L i s t   V i e w
		// 
		/// -------------------------------------------------------------------------------------------------

		private void listView_Validated(object sender, EventArgs e)
		{
			// Saves only after the first setup, so a layout is never written before the saved one
			// was loaded.
			if (NeedSetup == false)
			{
				if (DesignMode == false)
				{
					SaveListViewColumnOrderText();
				}
			}
		}
		private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			if (BinClips != null)
			{
				if (e.ItemIndex < 0 || e.ItemIndex >= BinClips.Count)
				{
					// Indices outside the bin get a blank row, so the list view never receives
					// null.
					e.Item = new ListViewItem("");
				}
				else
				{
					// Virtual rows are created fresh on each request, with styles applied, and are
					// not added to ClipLVItems.
					MediaClip clip = BinClips[e.ItemIndex];
					ListViewItem LVI = MakeLVI(e.ItemIndex, clip);
					ApplyStyleLVI(LVI, clip);
					e.Item = LVI;
				}
			}
			else
			{
				e.Item = new ListViewItem("");
			}
		}
		private void listView_KeyDown(object sender, KeyEventArgs e)
		{
			if (!e.Handled)
			{
				Medulla.VerboseEvent("MediaBinListViewControl Key: " + e.Modifiers.ToString() + "+" + e.KeyCode.ToString());
				switch (e.KeyCode)
				{
					// Space is swallowed on key down, and the playback toggle happens on key up.
					case Keys.Space:
						{
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						break;
					case Keys.Apps:
						{
							if (listView.FocusedItem != null)
							{
								// The menu key opens the context menu below the focused row's left
								// edge.
								OnContextMenu(listView.PointToScreen(new Point(listView.FocusedItem.Bounds.X, listView.FocusedItem.Bounds.Bottom + 0)));
							}
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						break;
				}
				if (!e.Handled)
				{
					// Keys not handled here are passed to this control's own OnKeyDown, so
					// subscribers of the user control see them.
					this.OnKeyDown(e);
				}
			}
		}
		private void listView_KeyUp(object sender, KeyEventArgs e)
		{
			if (!e.Handled)
			{
				Medulla.VerboseEvent("MediaBinListViewControl Key: " + e.Modifiers.ToString() + "+" + e.KeyCode.ToString());
				switch (e.KeyCode)
				{
					// Delete removes the highlighted clips unless ReadOnly is set.
					case Keys.Delete:
						if (ReadOnly==false)
						{
							e.Handled = true;
							e.SuppressKeyPress = true;
							Medulla.VerboseEvent("MediaBinListViewControl Delete");
							PerformDelete();
						}
						break;
					case Keys.Space:
						// Space toggles playback when Ctrl is not held and a MediaPlayback is
						// linked.
						if (e.Control==false)
						{
							e.Handled = true;
							e.SuppressKeyPress = true;
							if (MediaPlayback != null)
							{
								Medulla.VerboseEvent("MediaBinListViewControl Toggle Playback");
								MediaPlayback.TogglePlayback();
							}	
						}
						break;
					case Keys.A:
						if (!ReadOnly && e.Control)
						{
							e.Handled = true;
							e.SuppressKeyPress = true;
							Medulla.VerboseEvent("MediaBinListViewControl Mark-All");
							MarkAll();
						}
						break;
				}
			}
		}
		private void listView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Apps:
				case Keys.Return:
				case Keys.Space:
				case Keys.Delete:
				case Keys.A:
					// Marking these as input keys sends them to the list view's key handlers
					// instead of dialog key processing.
					e.IsInputKey = true;
					break;
				case Keys.MediaNextTrack:
				case Keys.MediaPreviousTrack:
					// The media next and previous keys are taken only when a MediaBinService is
					// linked.
					if (MediaBinService != null)
					{
						// MediaBinService ist in listView-Mode 
						// der einzige Player der angesprochen 
						// werden kann.
						e.IsInputKey = true;
					}
					break;
			}
		}
		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				if (DisableNotifyCount == 0)
				{
					if (BinClips != null)
					{
						// In Checkbox mode the bin selection comes from the checkboxes, so a
						// highlight change only queues the SelectionChanged notification.
						if (Selecting != MediaBinListViewSelecting.Checkbox)
						{
							NeedAsyncUpdateBinSelection();
						}
						NeedAsyncInteliSelection();
					}
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>
		/// Z.B. selectieren mit Multimedia-Buttons
		/// </summary>
		/// 
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        List view item selection changed event information. </param>
		/// -------------------------------------------------------------------------------------------------

		private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (Initialized)
			{
				if (DisableNotifyCount == 0)
				{
					if (BinClips != null)
					{
						MediaClip clip = (MediaClip)e.Item.Tag;
						// A newly highlighted row becomes the caret and is refreshed on the next
						// idle pass. Deselection queues nothing here.
						if (e.IsSelected)
						{
							NeedAsyncInteliSelection();
                            NeedAsynUpdateClip(clip);
                            NeedAsynCaretClip(clip);
						}
					}
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>
		/// Selectionierungs auf Anforderung der BIN
		/// </summary>
		/// 
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        List view virtual items selection range changed event information. </param>
		/// -------------------------------------------------------------------------------------------------

		private void listView_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
		{
			if (Initialized)
			{
				if (DisableNotifyCount == 0)
				{
					if (BinClips != null)
					{
						// Same rule as listView_SelectedIndexChanged, for range selections in
						// virtual mode.
						if (Selecting != MediaBinListViewSelecting.Checkbox)
						{
							NeedAsyncUpdateBinSelection();
						}
					}
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		//
		//  D r a g & D r o p
		// 
		/// -------------------------------------------------------------------------------------------------

		private void listView_DragEnter(object sender, DragEventArgs e)
		{	// https://docs.microsoft.com/en-us/dotnet/framework/winforms/advanced/how-to-implement-drag-and-drop-functionality-in-drag-image-using-managed-code
			Medulla.DragImageList.DragEnter(this.listView, e.X, e.Y);
		}
		private void listView_DragLeave(object sender, EventArgs e)
		{
			Medulla.DragImageList.DragLeave(this.listView);
			ClearInsertionMark();
		}
		private void listView_DragOver(object sender, DragEventArgs e)
		{
			// The effect stays None unless a MediaBinService is linked and the data is a file list
			// or clip data.
			Medulla.DragImageList.DragMove(this, this.listView, e.X, e.Y);
			DataObject dataob = e.Data as DataObject;
			if (dataob != null)
			{
				if (MediaBinService != null)
				{
					e.Effect = DragDropEffects.None;
					if (dataob.ContainsFileDropList())
					{
						DragOver_FileDropList(e, dataob);
					}
					else
					{
						DragValueSetData data = DragValueSetData.From(e.Data);
						// Clip data is accepted only when its first entry has the clip type.
						if (data != null && data.Types.Length > 0 && data.Types[0] == MediaParam.MediaObjectValue_Clip)
						{
							DragOver_ValueSetData(e, data);
						}
					}
				}
			}
		}
		private void listView_DragDrop(object sender, DragEventArgs e)
		{
			DataObject dataob = e.Data as DataObject;
			// Drops are ignored without a MediaBinService, and data of unknown kind is only
			// logged.
			if (dataob != null && MediaBinService != null)
			{
				if (dataob.ContainsFileDropList())
				{
					Medulla.VerboseEvent("MediaBinListViewControl DragDrop FileDropList");
					DragDrop_FileDropList(e, dataob);
				}
				else
				{
					DragValueSetData data = DragValueSetData.From(e.Data);
					if (data != null)
					{
						Medulla.VerboseEvent("MediaBinListViewControl DragDrop DragValueSetData");
						if (data.Types.Length > 0 && data.Types[0] == MediaParam.MediaObjectValue_Clip)
						{
							DragDrop_ValueSetData(e, data);
						}
					}
					else
					{
						Medulla.VerboseEvent("MediaBinListViewControl DragDrop unknown data");
					}
				}
			}
		}

		/// -------------------------------------------------------------------------------------------------
		//
		//  M o u s e 
		// 
		/// -------------------------------------------------------------------------------------------------

		public class DragData
			: DragValueSetData
		{
			public override ClipboardValueSetData CreateClipboardData()
			{
				// The clipboard data is created by the source control's bin, not by the drop
				// target's bin.
				MediaBinListViewControl owner = (MediaBinListViewControl)Owner;
                return owner.MediaClipBin.CreateClipboardValueSetData(Keys, false);
            }
            public DragData(MediaBinListViewControl sender, ListViewItem[] items)
				:	base(sender, items.Length)
			{
				// The base constructor sizes Keys and Types for the items. Each entry stores a
				// dragged clip's GID and the clip type.
				for (Int32 i = 0; i < items.Length; i++)
				{
					Keys[i] = ((MediaClip)items[i].Tag).GID;
					Types[i] = MediaParam.MediaObjectValue_Clip;
				}
			}
			public DragData(MediaBinListViewControl sender, ListViewItem item)
				:	this(sender, new ListViewItem[] { item })
			{
			}
		}

		private void listView_MouseDown(object sender, MouseEventArgs e)
		{
			ListViewHitTestInfo HT = HitTest(e.Location);
			Medulla.VerboseEvent("MediaBinListViewControl MouseDown: " + e.Button.ToString());
			// A right click on empty space clears the caret. On a row that is not highlighted, or
			// when there is no caret, that row becomes the caret, and it is highlighted only when
			// nothing else was.
			if ((e.Button & MouseButtons.Right) != 0)
			{
				if (HT.Item == null)
				{
					CaretClip = null;
				}
				else
				{
					Int32 ItemIndex = listView.Items.IndexOf(HT.Item);
					if (listView.SelectedIndices.Contains(ItemIndex) == false || MediaClipBin.CaretClip == null)
					{
						MediaClipBin.CaretClip = (MediaClip)HT.Item.Tag;
						if (listView.SelectedIndices.Count == 0)
						{
							listView.SelectedIndices.Add(ItemIndex);
						}
					}
				}
				OnContextMenu(listView.PointToScreen(e.Location));
			}
			else
			if (HT != null && HT.Location == ListViewHitTestLocations.RightOfClientArea)
			{
				Int32 Index = listView.Items.IndexOf(HT.Item);
				if ((ModifierKeys & Keys.Shift) != 0)
				{
					SelectItemRangeTo(Index);
				}
				else
				if ((ModifierKeys & Keys.Control) != 0)
				{
					if (listView.SelectedIndices.Contains(Index))
					{
						SelectItem(Index, false, false);
					}
					else
					{
						SelectItem(Index, true, true);
					}
				}
				else
				{
					SelectItem(Index, true, false);
					listView.FocusedItem = HT.Item;
				}
			}
		}
		private void listView_MouseClick(object sender, MouseEventArgs e)
		{
            ListViewHitTestInfo HT = HitTest(e.Location);
            // A click on empty space ends hovering and blocks re-hover.
            if (HT.Item == null)
            {
				EndHover(true);
				return;
			}
            Medulla.VerboseEvent("MediaBinListViewControl MouseClick: " + e.Button.ToString());
            try
            {
                DisableNotifyCount++;
                if ((e.Button & MouseButtons.Right) == 0)
                {
                    if (HT.Location == ListViewHitTestLocations.StateImage)
                    {
                        // A checkbox click with fewer than two highlighted rows toggles only that
                        // clip.
                        if (listView.SelectedIndices.Count < 2)
                        {
                            ToggleCheck((MediaClip)HT.Item.Tag);
                        }
                        else
                        {
                            // With several highlighted rows, all of them and the clicked clip get
                            // the inverse of the clicked clip's state. Clicking a ticked clip
                            // among three highlighted rows unticks all of them.
                            MediaClip clip = (MediaClip)HT.Item.Tag;
                            MediaClip[] keyModifierClips = { clip };
                            Boolean checkstate = clip.Selected;
                            PerformSelect(GetLVSelectedClips(), !checkstate);
                            PerformSelect(keyModifierClips, !checkstate);
                        }
                    }
                    else
                    if (HT.Location == ListViewHitTestLocations.Image)
                    {
                        // hovering vor Select wenn hovering true ist
                        if (this.HoveringItem == HT.Item)
                        {
							SetClipCursorFromHovering();
                        }
                    }
                }
                // Every click ends hovering and needs new mouse movement before hovering starts
                // again.
                EndHover(true);
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   List view => draw item. </summary>
		/// 
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Draw list view item event information. </param>
		/// -------------------------------------------------------------------------------------------------

		private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			if (this.DesignMode == false)
			{
				// Painting is skipped while layoutTimer_Tick resizes the images.
				if (DisablePaintItemCount == 0)
				{
					switch (listView.View)
					{
						case View.Details:
							DrawDetailsItem(e);
							PaintItemCount++;
							break;
						case View.LargeIcon:
						case View.SmallIcon:
							// Thumbnails are not drawn while a relayout is pending, so no frame
							// renders at the old size. PaintItemCount still counts, so the tick
							// repaints afterwards.
							if (GetReallyVisible())
							{
								if (layoutTimer.Enabled == false)
								{
									DrawImageItem(e);
								}
								PaintItemCount++;
							}
							break;
					}
				}
			}
		}
		private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			// Headers keep the default look. Their sort arrows are text prefixes from
			// UpdateColumnText.
			e.DrawDefault = true;
		}
		private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			Medulla.VerboseEvent("MediaBinListViewControl MouseDoubleClick: " + e.Button.ToString());
			// Forwards to this control's DoubleClick subscribers.
			this.OnDoubleClick(e);
		}
		private void listView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
		{
			MediaClip clip = (MediaClip)listView.Items[e.Item].Tag;
			Medulla.VerboseEvent("MediaBinListViewControl BeforeLabelEdit: " + clip.OutputFileName);
			// Editing is refused without a linked bin.
			if (MediaClipBin == null)
			{
				e.CancelEdit = true;
			}
		}
		private void listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// A negative item index means no actual edit took place.
			if (e.Item < 0)
			{
				// no actual edit
				return;
			}
			MediaClip clip = (MediaClip)listView.Items[e.Item].Tag;
			Medulla.VerboseEvent("MediaBinListViewControl AfterLabelEdit: " + clip.OutputFileName);
			String oldName = Path.GetFileNameWithoutExtension(clip.OutputFileName);
			// Extensions are stripped from both names, so typing "clip.mov" renames to "clip". A
			// cancelled edit gives a null label and is rejected.
			String newName = Path.GetFileNameWithoutExtension(e.Label);
			if (String.IsNullOrEmpty(newName) || oldName == newName)
			{
				e.CancelEdit = true;
			}
			else
			{
				if (MediaBinService == null)
				{
					e.CancelEdit = true;
				}
				else
				{
					// The bin service must approve the name, otherwise the typed label is
					// discarded. An accepted name is applied through RenameOutputFileName.
					if (MediaBinService.CanRenameOutputFileName(clip, newName) == false)
					{
						e.CancelEdit = true;
					}
					else
					{
						e.CancelEdit = false;
						MediaBinService.RenameOutputFileName(clip, newName);
					}
				}
			}
		}
		private void listView_Click(object sender, EventArgs e)
		{
			// Forwards to this control's Click subscribers.
			this.OnClick(e);
		}
		private void listView_SizeChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				if (this.DesignMode == false)
				{
					if (DisableLayoutCount == 0)
					{
						// Only icon views need new cell sizes. PaintItemCount is reset, so the
						// tick repaints only if something was painted meanwhile.
						if ((listView.View == View.LargeIcon) || (listView.View == View.SmallIcon))
						{
							layoutTimer.Start();
							PaintItemCount = 0;
						}
					}
				}
			}
		}
		private void listView_ClientSizeChanged(object sender, EventArgs e)
		{
		}
		private void listView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			ListViewItem dragItem = (ListViewItem)e.Item;
            // A drag ends hovering and blocks re-hover until the mouse moves again.
            EndHover(true);
			if (this.View == View.Details)
			{
				// Details view shows the native red mark. In icon views it matches the background,
				// and DrawImageItem draws its own red bar.
				this.listView.InsertionMark.Color = Color.Red;
			}
			else
			{
				this.listView.InsertionMark.Color = this.BackColor;
			}
			if (AllowDrop && dragItem != null)
			{
				// All highlighted rows are dragged, but only the first one appears in the drag
				// image.
				ListViewItem[] items = new ListViewItem[this.listView.SelectedItems.Count];
				this.listView.SelectedItems.CopyTo(items, 0);                
				DragData Data = new DragData(this, items);
				Drag_MakeImage(items);
				Int32 dragSize = -16;
				Int32 dragOffset = -10;
				if (Medulla.DragImageList.BeginDrag(imageListDrag, 0, dragSize, dragOffset))
				{
					Medulla.VerboseEvent("MediaBinListViewControl DoDragDrop");
					try
					{
						// DoDragDrop blocks until the drop is done, so DragStarted is true exactly
						// while a drop on this control could come from itself.
						this.DragStarted = true;
						listView.DoDragDrop(Data, DragDropEffects.All);
					}
					finally
					{
						this.DragStarted = false;
						Medulla.DragImageList.EndDrag();
					}
				}
			}
		}
		private void listView_Enter(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				this.OnEnter(e);
			}
		}
		private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (SortColumnIndex == e.Column)
			{
				if (SortColumnOrder == SortOrder.Ascending)
				{
					SortColumnOrder = SortOrder.Descending;
				}
				else
				{
					SortColumnOrder = SortOrder.Ascending;
				}
			}
			else
			{
				SortColumnIndex = e.Column;
				SortColumnOrder = SortOrder.Ascending;
			}
			UpdateColumnText();
			listView.Sort();
			if (listView.FocusedItem != null)
			{
				listView.FocusedItem.EnsureVisible();
			}
		}
		private void layoutTimer_Tick(object sender, EventArgs e)
		{
			// Stopped first, so each start gives exactly one relayout.
			layoutTimer.Stop();
			EnableDoubleBuffer(listView);
			if ((listView.View == View.LargeIcon) || (listView.View == View.SmallIcon))
			{
				try
				{
					DisablePaintItemCount++;
					DisableLayoutCount++;
					Boolean LargeIcon = View == View.LargeIcon;
					// Computed twice, because the first ImageSize change can add or remove scroll
					// bars and so change ClientSize.
					for (Int32 i=0; i<2; i++)
					{
						Size Size = listView.Size;
						Size clientSize = listView.ClientSize;
						// Wider than tall gives a horizontal strip with Left alignment. Otherwise
						// the items are arranged as a Top-aligned grid.
						bool ws = Size.Width > Size.Height;
						Int32 w;
						Int32 h;
						Int32 max = 256;
						listView.Alignment = ws ? ListViewAlignment.Left : ListViewAlignment.Top;
						if (LargeIcon == false)
						{
							// Emulated small icons always use 64x64 cells.
							h = w = 64;
						}
						else
						{
							// In a strip, the height follows the client height and the width is
							// 16:9 of the height less three lines. At 800x150 with a 13-pixel
							// font, the width is (124 − 39) × 16 / 9 = 151.
							if (ws)
							{
								h = Size.Height - Font.Height * 2;
								w = (h - Font.Height * 3) * 16 / 9;
								if (listView.LabelWrap)
								{
									h = clientSize.Height - Font.Height * 3;
								}
								else
								{
									h = clientSize.Height - Font.Height * 2;
								}
							}
							else
							{
								// In a grid, cells are square: the width less seven lines. Results
								// between 256 and 600 are cut to 120, so a 400-pixel-wide control
								// gets 120x120.
								w = Size.Width - Font.Height * 7;
								if (w > 256 && w < 600)
									w = 120;
								h = w;
							}
						}
						// Both sides are clamped to 1..256 pixels.
						w = Math.Max(1, Math.Min(max, w));
						h = Math.Max(1, Math.Min(max, h));
						largeImageList.ImageSize = new Size(w,h);
					}
					// Repaints only if items were painted since the relayout was requested.
					if (PaintItemCount > 0)
					{
						listView.Invalidate();
					}
				}
				finally
				{
					DisableLayoutCount--;
					DisablePaintItemCount--;
				}
			}
		}
		private void listView_MouseEnter(object sender, EventArgs e)
		{
		}
		private void listView_MouseHover(object sender, EventArgs e)
		{
		}
		private void listView_MouseLeave(object sender, EventArgs e)
		{
			// Leaving the list ends hovering with the short 0.2 s re-hover delay.
			EndHover(false);
		}
		private void listView_MouseMove(object sender, MouseEventArgs e)
		{
			// Passes the screen position. HoverMouseMove only compares distances, so the
			// coordinate space just has to be the same on every call.
			HoverMouseMove(Control.MousePosition);
		}

		/// -------------------------------------------------------------------------------------------------
		/// <summary>   Clean up any resources being used. </summary>
		/// 
		/// <param name="disposing">    true if managed resources should be disposed. </param>
		/// -------------------------------------------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Links and handlers are released before the timer and tooltip are disposed, so no
				// event reaches half-disposed parts.
				PrvDispose();
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Starts in Details view with one Name column. UpdateColumnText replaces it once the
		/// column count differs. VirtualMode keeps its default of false here, so the non-virtual
		/// paths run.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listView = new System.Windows.Forms.ListView();
			this.fileNameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.largeImageList = new System.Windows.Forms.ImageList(this.components);
			this.layoutTimer = new System.Windows.Forms.Timer(this.components);
			this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
			this.detailsToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.AllowColumnReorder = true;
			this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.fileNameColumnHeader});
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.FullRowSelect = true;
			this.listView.HideSelection = false;
			this.listView.LargeImageList = this.largeImageList;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.Name = "listView";
			this.listView.ShowItemToolTips = true;
			this.listView.Size = new System.Drawing.Size(1215, 150);
			this.listView.TabIndex = 0;
			this.listView.TileSize = new System.Drawing.Size(1, 1);
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
			this.listView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
			this.listView.ClientSizeChanged += new System.EventHandler(this.listView_ClientSizeChanged);
			this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
			this.listView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
			this.listView.Validated += new System.EventHandler(this.listView_Validated);
			this.listView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView_AfterLabelEdit);
			this.listView.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.listView_VirtualItemsSelectionRangeChanged);
			this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			this.listView.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
			this.listView.Enter += new System.EventHandler(this.listView_Enter);
			this.listView.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView.MouseEnter += new System.EventHandler(this.listView_MouseEnter);
			this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
			this.listView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.listView_PreviewKeyDown);
			this.listView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView_MouseMove);
			this.listView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
			this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
			this.listView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_ItemSelectionChanged);
			this.listView.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			this.listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView_KeyUp);
			this.listView.DragLeave += new System.EventHandler(this.listView_DragLeave);
			this.listView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView_BeforeLabelEdit);
			this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_KeyDown);
			this.listView.MouseHover += new System.EventHandler(this.listView_MouseHover);
			this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
			this.listView.DragOver += new System.Windows.Forms.DragEventHandler(this.listView_DragOver);
			this.listView.MouseLeave += new System.EventHandler(this.listView_MouseLeave);
			this.listView.Click += new System.EventHandler(this.listView_Click);
			// 
			// fileNameColumnHeader
			// 
			this.fileNameColumnHeader.Tag = "FileName";
			this.fileNameColumnHeader.Text = "Name";
			this.fileNameColumnHeader.Width = 120;
			// 
			// largeImageList
			// 
			this.largeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.largeImageList.ImageSize = new System.Drawing.Size(64, 64);
			this.largeImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// layoutTimer
			// 
			this.layoutTimer.Tick += new System.EventHandler(this.layoutTimer_Tick);
			// 
			// imageListDrag
			// 
			this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListDrag.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// detailsToolTip
			// 
			this.detailsToolTip.StripAmpersands = true;
			// 
			// MediaBinListViewControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.listView);
			this.Name = "MediaBinListViewControl";
			this.Size = new System.Drawing.Size(1215, 150);
			this.ResumeLayout(false);
		}
	}
}
