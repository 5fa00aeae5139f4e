/*
 * Extends the scroll bar contract with a ZoomChanged event that carries ZoomBarEventArgs.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public interface IScrollAndZoomBar
        : IScrollBar
    {
        event EventHandler<ZoomBarEventArgs>        ZoomChanged;
    } // IScrollAndZoomBar
}
