/*
 * Licence stand-in: the application service handle that the licence queries take. There is no
 * licence server here; it holds nothing and grants nothing.
 */
namespace melveLia.pApplication
{
	using System.ComponentModel;

	public class ApplicationServiceComponent : Component, ISupportInitialize
	{
		public ApplicationServiceComponent()
		{
		}

		public ApplicationServiceComponent(IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
