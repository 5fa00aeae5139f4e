/*
 * Declares enums for a media bin list view's style and item-selection mode.
 */
using System.Windows.Forms;


namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public enum MediaBinListViewStyle { Standard, TranscodeSource, TranscodeTarget }
    public enum MediaBinListViewSelecting { None, Checkbox, Standard }
}
