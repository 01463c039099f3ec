/*
 * Sets up two exit lists, one held in the ej fields and one in the app-domain fields, as 256-byte
 * unmanaged buffers whose two pointers start equal, and turns metadata tokens into native function
 * pointers. Each setup method calls PrepareExitState first and builds its list only when that
 * returns true. The TryRunOnExit methods gate their work on lax in the same way, returning true
 * only when lba or lbb was actually called.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryRunOnExitBegin()
	{
		bool result = false;
		if (lax())
		{
			lba();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryRunOnExitEnd()
	{
		bool result = false;
		if (lax())
		{
			lbb();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool PrepareExitState()
	{
		lay();
		return lax();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseExitState()
	{
		laz();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool flag = true;
		// Stays 0 when PrepareExitState returns false, so the caller can tell that no list was
		// built.
		int result = 0;
		if (PrepareExitState() == flag)
		{
			// 256 bytes hold 32 eight-byte function pointers, which is the count stored in ejm;
			// ejl keeps the address as returned by EncodePointer and ejp starts equal to it.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			ejl = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			ejp = ejl;
			ejm = 32uL;
			result = 1;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		if (PrepareExitState() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		// Returns 1 even when PrepareExitState fails and nothing was allocated, unlike
		// _initatexit_m.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ModuleLoading.ThisModule).Module.ModuleHandle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		IntPtr functionPointer;
		ModuleHandle moduleHandle = GetThisModuleHandle();
		// The pointer's value is read as a metadata token of the module holding
		// ModuleLoading.ThisModule; casting through nint to int keeps only its low 32 bits.
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
