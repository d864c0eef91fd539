using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;

/**
This class starts UAC: a window whose context menu lists the jobs of an XML file.
 */
public static class Program
{
	[STAThread]
	public static unsafe void Main(string[] args)
	{
		TLSErrHandler errHandler = new TLSErrHandler();
		TLSOwner owner = new TLSOwner();
		TUACGrabber grabber = new TUACGrabber();

		// These pointers are to locals of Main, so they stay valid only until Application.Run
		// returns.
		owner.m_pErrHandler = &errHandler;
		// This is set before LoadMenu, because TUACXML attaches to the global owner.
		UACGlobals.g_pLSOwner = &owner;
		Form pForm = new Form();
		pForm.Text = "UAC";
		// With no argument the form still opens, with no context menu.
		if (args.Length > 0)
			pForm.ContextMenuStrip = LoadMenu(args[0], &grabber);
		Application.Run(pForm);
	}

	/**
	 Makes a menu item for each job of the file.
	 */
	public static unsafe ContextMenuStrip LoadMenu(string fileName, TUACGrabber* pUACGrabber)
	{
		ContextMenuStrip pMenu = new ContextMenuStrip();
		XmlDocument pDoc = new XmlDocument();

		pDoc.Load(fileName);
		using (TUACXML xml = new TUACXML(null))
		{
			foreach (XmlElement pNode in pDoc.GetElementsByTagName(xml.m_XmlNodeTag))
			{
				TUACJob pJob = new TUACJob();
				// Names keep at most 256 bytes and link paths 511, plus a terminator.
				CopyString(pNode.GetAttribute(xml.m_XmlNodeTextAtt), pJob.pName, 257);
				CopyString(pNode.GetAttribute(xml.m_XmlNodeTagAtt), pJob.pLinkFile, 512);
				// GetAttribute gives an empty string for a missing TAG, so a job without TAG is
				// invalid.
				pJob.bValid = pJob.pLinkFile[0] != 0;

				ToolStripItem pItem = pMenu.Items.Add(new string(pJob.pName));
				pItem.Tag = pJob;
				pItem.Click += new EventReceiver(xml.m_pLSOwner, pUACGrabber, pItem).OnUACContextClick;
			}
		}
		return pMenu;
	}

	/**
	 Copies a string into a buffer, null-terminated and cut to its size.
	 */
	private static unsafe void CopyString(string szText, sbyte* pBuffer, int dwSize)
	{
		int i;
		byte[] pBytes = Encoding.Default.GetBytes(szText);

		for (i = 0; i < pBytes.Length && i < dwSize - 1; i++)
			pBuffer[i] = (sbyte)pBytes[i];
		// The loop stops at dwSize - 1, so the terminator always fits. dwSize must be at least 1.
		pBuffer[i] = 0;
	}
}
