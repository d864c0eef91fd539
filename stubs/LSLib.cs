/**
Stand-in for the LS support library, which can't be had: only the members UAC calls.
 */
public struct TLSErrHandler
{
}

public unsafe struct TLSOwner
{
	public TLSErrHandler* m_pErrHandler;
	public int m_nRefCount;
}

public static unsafe class LSLib
{
	public static void LS_AttachOwner(TLSOwner* pLSOwner)
	{
		pLSOwner->m_nRefCount++;
	}

	public static void LS_DetachOwner(TLSOwner* pLSOwner)
	{
		pLSOwner->m_nRefCount--;
	}
}
