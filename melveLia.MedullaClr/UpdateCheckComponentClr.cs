/*
 * The update check's settings. The update server is a host this machine lacks, so nothing here
 * contacts a server: the paths are held as set.
 */
namespace melveLia.MedullaClr
{
	using System.ComponentModel;

	public class UpdateCheckComponentClr : Component, ISupportInitialize
	{
		public UpdateCheckComponentClr()
		{
		}

		public UpdateCheckComponentClr(IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
		}

		public string DownloadPath { get; set; }
		public string HistoryPath { get; set; }
		public string Setup32bitPath { get; set; }
		public string Setup64bitPath { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
