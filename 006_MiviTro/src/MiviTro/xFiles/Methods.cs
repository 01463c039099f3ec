/*
 * Wraps the ManagexFiles base so that constructing an instance calls Init and disposing it calls
 * UnInit, with finalization suppressed afterwards.
 */
using vdxFcnv.ConversionUtilities;
using System;
using System.Runtime;
using System.Runtime.InteropServices;
namespace MiviTro.xFiles;

public class Methods : ManagexFiles, IDisposable
{
	public Methods()
	{
		Init();
	}
	private void _myTilde()
	{
		UnInit();
	}
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			_myTilde();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
