/*
 * The tutorial list. Its videos are online, on a host this machine lacks; only the switch that
 * lets the list load its configuration is kept.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using ComponentFactory.Krypton.Toolkit;

	public class FormTutorialList : KryptonForm
	{
		public static bool LoadConfig { get; set; }
	}
}
