/*
 * Shows the wait cursor while the span lives; Dispose puts the previous cursor back once, even
 * when it is called twice.
 */
namespace melveLia.MedullaClr
{
	using System;
	using System.Windows.Forms;

	public class WaitCursorSpan : IDisposable
	{
		Cursor mPrevious;
		bool mDisposed;

		public WaitCursorSpan()
		{
			mPrevious = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
		}

		public void Dispose()
		{
			if (!mDisposed)
			{
				mDisposed = true;
				Cursor.Current = mPrevious;
			}
		}
	}
}
