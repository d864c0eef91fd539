/*
 * Carries the element and attribute names used for job XML blocks and keeps an attachment to an LS
 * owner while it lives. The constructor attaches to the owner it is given, or to the global owner
 * if that is null. Dispose detaches it.
 */
using System;

/**
This class handles the custom part of any of the XML blocks.
 */
public class TUACXML : IDisposable
{
	public unsafe TLSErrHandler* m_pLSErrHandler;
    public unsafe TLSOwner* m_pLSOwner;
    public String m_XmlNodeTag;
	public String m_XmlNodeTextAtt;
	public String m_XmlNodeTagAtt;
	public String m_XmlNodeIndexAtt;

	public unsafe TUACXML(TLSOwner* pLSOwner)
	{

		if (pLSOwner != null)
			this.m_pLSOwner = pLSOwner;
		else
  			this.m_pLSOwner = UACGlobals.g_pLSOwner;


		// If both the argument and the global owner are null, nothing is attached and the error
		// handler stays null.
		if (this.m_pLSOwner != null)
		{
			LSLib.LS_AttachOwner(this.m_pLSOwner);
			this.m_pLSErrHandler = this.m_pLSOwner->m_pErrHandler;
		}
		else
			this.m_pLSErrHandler = null;

		this.m_XmlNodeTag        = "JOB" ;
		this.m_XmlNodeTextAtt    = "NAME";
		this.m_XmlNodeTagAtt     = "TAG";
		this.m_XmlNodeIndexAtt   = "INDEX";

	}

	private void FreeMem()
	{

unsafe {
		this.m_XmlNodeTag = null;
		this.m_XmlNodeTextAtt = null;
		this.m_XmlNodeTagAtt = null;
		this.m_XmlNodeIndexAtt = null;

		// Undoes the constructor's attach, and setting the pointer to null keeps a second Dispose
		// from detaching again.
		if (this.m_pLSOwner != null)
			 LSLib.LS_DetachOwner(this.m_pLSOwner);
		this.m_pLSOwner = null;
}



	}

	 //IDisposable
		#region " IDisposable Support "

	protected virtual void Dispose(bool disposing)
	{
        if (disposing)
		{
		    FreeMem( );
        }
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

	#endregion

}
