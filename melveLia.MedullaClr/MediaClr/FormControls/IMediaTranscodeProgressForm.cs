/*
 * Declares a disposable progress window that is shown over a parent form, closed, and bound to a
 * transcode service component.
 */
using System;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public interface IMediaTranscodeProgressForm
        : IDisposable
    {
        void Show(System.Windows.Forms.Form parentForm);
        void Close();
        MediaTranscodeServiceComponent MediaTranscodeService { get; set; }
    } // IMediaTranscodeProgressForm
}
