/*
 * Holds a job's flags, numeric parameters and four native zero-terminated string buffers, which
 * come from the data block class below. The constructor allocates the buffers and makes each one
 * an empty string. Dispose frees them through FreeMem, and no finalizer is declared here.
 */
using System;

/**
This is base job class.
 */
public class TUACJob : tag_TUACJob, IDisposable
{
	/**
	 Default Constructor for a job.
 */
 public TUACJob()
	{

		this.bValid = false;
		this.bDir = false;
		this.bPara1 = false;
		this.bPara2 = false;
		this.bPara3 = false;
		this.bPara4 = false;

		this.dwJobType = 2;
		this.dwPara1 = 0;
		this.dwPara2 = 0;
		this.dwPara3 = 0;
		this.dwPara4 = 0;

		unsafe
{

		// 257 bytes leave room for 256 characters plus the terminating zero, and writing 0 at
		// index 0 makes the buffer an empty string.
		this.pName = (sbyte*)UACGlobals.MemAlloc(257) ;
		 this.pName[0] =  0;

		this.pLinkFile = (sbyte*)UACGlobals.MemAlloc(512) ;
		 this.pLinkFile[0] =  0;

		this.pszPara1 = (sbyte*)UACGlobals.MemAlloc(257) ;
		 this.pszPara1[0] =  0;

		this.pszPara2 = (sbyte*)UACGlobals.MemAlloc(257) ;
		 this.pszPara2[0] =  0;

		/* now they are all clean */
		this.pMainItem = null;
}
	}

	/**
		Freeup internal memory 
	 */
	private void FreeMem()
	{
unsafe
{


		// Each pointer is set to null after it is freed, so a repeated Dispose skips it instead of
		// freeing it twice.
		if ( this.pName != null)
			UACGlobals.MemFree(this.pName);
		this.pName = null;

		if ( this.pLinkFile != null)
			UACGlobals.MemFree (this.pLinkFile);
		this.pLinkFile = null;

		if ( this.pszPara1 != null)
			UACGlobals.MemFree(this.pszPara1);
		this.pszPara1 = null;

		if ( this.pszPara2 != null)
			UACGlobals.MemFree(this.pszPara2);
		this.pszPara2 = null;
}


	}

#region " IDisposable Support "
    // IDisposable
	protected virtual void Dispose(bool disposing)
	{
        if (disposing) 
        {
		    FreeMem();
        }
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
#endregion

}

/**
This is the job's data block.
 */
public unsafe class tag_TUACJob
{
	public bool bValid, bDir, bPara1, bPara2, bPara3, bPara4;
	public uint dwJobType, dwPara1, dwPara2, dwPara3, dwPara4;
	public sbyte* pName, pLinkFile, pszPara1, pszPara2;
	public void* pMainItem;
}
