using System.Windows.Forms;
using System;

	/**
This class basically handles event messages from the menu items for a UAC Grabber obj
 */
internal class EventReceiver
{
    public ToolStripItem m_pMenuItem;
	public  unsafe TUACGrabber* m_pUACGrabber;
	public unsafe TLSOwner* m_pLSOwner;



	public unsafe EventReceiver(TLSOwner* pLSOwner, TUACGrabber* pUACGrabber, ToolStripItem pMenuItem)
	{
		this.m_pLSOwner = pLSOwner;
		this.m_pUACGrabber = pUACGrabber;
		this.m_pMenuItem = pMenuItem;

	}

	/// <summary>
	/// Tag must hold a TUACJob, or the cast throws. An item that is null makes the click do
	/// nothing.
	/// </summary>
	public unsafe void OnUACContextClick(object Sender, EventArgs e)
	{
		if (m_pMenuItem != null)
		{
			UAC.UAC_Context_OnClick(m_pUACGrabber, (TUACJob)m_pMenuItem.Tag);
		}
	}
}
