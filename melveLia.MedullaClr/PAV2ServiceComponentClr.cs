/*
 * Licence stand-in: product activation. There is no licence server here; the product settings
 * are held as set, and the start flags -tryout and -disable-extended are recorded but unlock
 * nothing.
 */
namespace melveLia.MedullaClr
{
	using System.ComponentModel;
	using melveLia.pApplication;

	public class PAV2ServiceComponentClr : Component, ISupportInitialize
	{
		static bool gTryout;
		static bool gExtendedLicenseDisabled;

		public PAV2ServiceComponentClr()
		{
		}

		public PAV2ServiceComponentClr(IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
		}

		public ApplicationServiceComponent ApplicationService { get; set; }
		public bool Deactivateable { get; set; }
		public int IvKeyID { get; set; }
		public int ProductID { get; set; }
		public string ProductName { get; set; }
		public int ProductVersion1000 { get; set; }
		public string RegistryPath { get; set; }

		/// <summary>Records the -tryout start flag.</summary>
		public static void Tryout()
		{
			gTryout = true;
		}

		/// <summary>Records the -disable-extended start flag.</summary>
		public static void DisableExtendedLicense()
		{
			gExtendedLicenseDisabled = true;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
