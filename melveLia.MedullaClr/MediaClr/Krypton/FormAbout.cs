/*
 * The about window's data: the application's title, taken from the entry assembly.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System.Reflection;
	using ComponentFactory.Krypton.Toolkit;

	public class FormAbout : KryptonForm
	{
		/// <summary>The entry assembly's title, or its name when it has none.</summary>
		public static string AssemblyTitle
		{
			get
			{
				Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
				object[] attributes = assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if (attributes.Length > 0 && !string.IsNullOrEmpty(((AssemblyTitleAttribute)attributes[0]).Title))
				{
					return ((AssemblyTitleAttribute)attributes[0]).Title;
				}
				return assembly.GetName().Name;
			}
		}
	}
}
