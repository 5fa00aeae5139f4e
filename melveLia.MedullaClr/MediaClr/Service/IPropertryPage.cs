/*
 * The contract of a property page shown by FormTabProperties: Setup when the dialog is shown,
 * Apply on OK or Apply, Undo on Undo; Modified and UndoAble tell the dialog which buttons to
 * enable.
 */
namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IPropertryPage
	{
		bool Modified { get; }
		bool UndoAble { get; }
		void Setup();
		void Undo();
		void Apply();
	}
}
