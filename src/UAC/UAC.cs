using System.Diagnostics;

/**
This is the grabber whose context menu holds the jobs.
 */
public struct TUACGrabber
{
}

/**
This class runs the jobs of a grabber's context menu.
 */
internal static class UAC
{
	public static unsafe void UAC_Context_OnClick(TUACGrabber* pUACGrabber, TUACJob pJob)
	{
		// Jobs with an empty link file are ignored.
		if (pJob.bValid)
			Process.Start(new string(pJob.pLinkFile));
	}
}
