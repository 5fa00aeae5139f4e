/*
 * Base for actions performed on a finished job; the default Perform does nothing.
 */
namespace melveLia.MedullaEnigmaServiceClr
{
	public class JobCommandClr
	{
		public virtual void Perform(JobClr job)
		{
		}
	}
}
