using System.Runtime.InteropServices;

/**
This class holds the program's globals and its memory calls.
 */
public static unsafe class UACGlobals
{
	public static TLSOwner* g_pLSOwner;

	/// <summary>
	/// Memory is not zeroed. Free it only with MemFree.
	/// </summary>
	public static void* MemAlloc(int dwSize)
	{
		return (void*)Marshal.AllocHGlobal(dwSize);
	}

	public static void MemFree(void* pMem)
	{
		Marshal.FreeHGlobal((System.IntPtr)pMem);
	}
}
