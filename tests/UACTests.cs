/*
 * Tests cover a job's buffer release, the XML reader's count on the global owner, clicking loaded
 * menu items, and starting without arguments.
 */
using System.IO;
using System.Threading;
using Xunit;

public unsafe class UACTests
{
	[Fact]
	public void JobDisposeFreesBuffers()
	{
		TUACJob pJob = new TUACJob();
		pJob.Dispose();
		Assert.True(pJob.pName == null && pJob.pLinkFile == null && pJob.pszPara1 == null && pJob.pszPara2 == null);
	}

	[Fact]
	public void XmlAttachesToGlobalOwner()
	{
		TLSErrHandler errHandler = new TLSErrHandler();
		TLSOwner owner = new TLSOwner();
		owner.m_pErrHandler = &errHandler;
		// owner lives on this stack frame, so the global is cleared at the end to leave no pointer
		// to it.
		UACGlobals.g_pLSOwner = &owner;
		TUACXML xml = new TUACXML(null);
		Assert.Equal(1, owner.m_nRefCount);
		Assert.True(xml.m_pLSErrHandler == &errHandler);
		xml.Dispose();
		Assert.Equal(0, owner.m_nRefCount);
		UACGlobals.g_pLSOwner = null;
	}

	[Fact]
	public void MenuItemsRunTheirJobs()
	{
		string szDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		string szScript = Path.Combine(szDir, "jöb.sh"), szXml = Path.Combine(szDir, "jobs.xml");
		Directory.CreateDirectory(szDir);
		File.WriteAllText(szScript, "#!/bin/sh\ntouch " + szDir + "/ran\n");
		System.Diagnostics.Process.Start("chmod", "+x " + szScript).WaitForExit();
		// The second job's empty TAG makes CopyString write its terminator at index 0, so that job
		// is not valid and its click should start nothing.
		File.WriteAllText(szXml, "<JOBS><JOB NAME=\"Rün\" TAG=\"" + szScript + "\"/><JOB NAME=\"None\" TAG=\"\"/></JOBS>");
		TUACGrabber grabber = new TUACGrabber();
		var pMenu = Program.LoadMenu(szXml, &grabber);
		Assert.Equal("Rün", pMenu.Items[0].Text);
		pMenu.Items[1].PerformClick();
		pMenu.Items[0].PerformClick();
		// Polls up to 50 times 100 ms, about five seconds, because the script runs in a separate
		// process.
		for (int i = 0; i < 50 && !File.Exists(szDir + "/ran"); i++)
			Thread.Sleep(100);
		Assert.True(File.Exists(szDir + "/ran"));
	}

	[Fact]
	public void StartsWithNoFile()
	{
		// With no arguments Main loads no menu, and being alive after three seconds shows the
		// form's loop is running.
		var pProc = System.Diagnostics.Process.Start("mono", typeof(Program).Assembly.Location);
		Thread.Sleep(3000);
		Assert.False(pProc.HasExited);
		pProc.Kill();
	}
}
