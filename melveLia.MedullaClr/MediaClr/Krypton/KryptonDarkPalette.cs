/*
 * The framework's dark palette for the Krypton controls. The values are set by the form that
 * places it.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System.ComponentModel;
	using ComponentFactory.Krypton.Toolkit;

	public class KryptonDarkPalette : KryptonPalette
	{
		public KryptonDarkPalette(IContainer container)
			: base(container)
		{
			BasePaletteMode = PaletteMode.Office2010DarkGray;
		}
	}
}
