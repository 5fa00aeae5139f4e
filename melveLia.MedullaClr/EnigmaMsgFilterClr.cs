/*
 * The program's message filter, installed while the message loop runs. It lets every message
 * pass and holds nothing that Close would have to release.
 */
namespace melveLia.MedullaClr
{
	using System.Windows.Forms;

	public class EnigmaMsgFilterClr : IMessageFilter
	{
		public bool PreFilterMessage(ref Message m)
		{
			return false;
		}

		public void Close()
		{
		}
	}
}
