/*
 * Declares a scroll bar contract with long-valued Position, Content, Begin and End properties,
 * plus a PositionChanged event that listeners can subscribe to.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public interface IScrollBar
    {
        event EventHandler                          PositionChanged;
        long                                        Position { get; set; }
        long                                        Content { get; set; }
        long                                        Begin { get; set; }
        long                                        End { get; set; }
    } // IScrollBar
}
