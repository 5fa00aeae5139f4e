/*
 * The description of one list view column that a column service offers: its header text, the ID
 * that routes text and compare requests to the service, and the width it starts with. Also the
 * arguments of a zoom bar's ZoomChanged event.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public class ListViewColumnDsc
    {
        public readonly string Text;
        public readonly Guid ID;
        public readonly int DefaultWidth;

        public ListViewColumnDsc(string text, Guid id, int defaultWidth)
        {
            this.Text = text;
            this.ID = id;
            this.DefaultWidth = defaultWidth;
        }
    } // ListViewColumnDsc

    public class ZoomBarEventArgs : EventArgs
    {
    } // ZoomBarEventArgs
}
