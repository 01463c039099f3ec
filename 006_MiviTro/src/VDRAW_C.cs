/*
 * Holds the state for exporting a vdDocument and declares fixed-size managed views of native
 * blocks. IvdrawDocument_CreateObject decides which figures are exported from the document's
 * ExportDWGFlags and a saved selection, and it creates its helper objects lazily. ICreateObject,
 * DbDumperContext and SaveDrawingContext add native pointers and leader state on top of it; each
 * of their Dispose methods clears its own fields before calling its base. Most structs expose a
 * static Release that passes the struct's address to a Module1 function.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using MiviTro.Geometry;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.xFiles;
using System.Runtime.CompilerServices;

internal class IvdrawDocument_CreateObject : IDisposable
{
	/// <summary>
	/// Null when the constructor received null; getvdDocument returns it unchanged.
	/// </summary>
	public vdDocument document;

	public GlobalUtilities mglobalUtils;

	public GlobalsInterRop mGlobals;

	public ReadProxy mCreatevdReadProxy;

	/// <summary>
	/// Set only in the constructor, from the document's selection named VDRAW_PREVIOUS_SELSET, and
	/// left null when the document is null.
	/// </summary>
	public vdSelection selection;

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsSelectionExport()
	{
		// True only when a saved selection exists and the SelectionSet bit is set; the selection
		// is checked first, so the document is not read when there is none.
		bool result;
		if (selection == null)
		{
			result = false;
		}
		else if ((getvdDocument().FileProperties.ExportDWGFlags & ExportDWGflags.SelectionSet) == 0)
		{
			GC.KeepAlive(this);
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool FilterEntitity(vdFigure figure)
	{
		bool flag = true;
		bool flag2;
		// Order matters: with the VisibleEntities bit set, an invisible figure is rejected even if
		// it is in the selection. Example: with both bits set, a visible figure that is absent
		// from the selection passes this test and is then rejected by FindItem.
		if ((getvdDocument().FileProperties.ExportDWGFlags & ExportDWGflags.VisibleEntities) != 0 && !figure.IsVisible())
		{
			GC.KeepAlive(this);
			flag2 = false;
		}
		else if (!IsSelectionExport())
		{
			flag2 = true;
		}
		else
		{
			int num;
			if (selection.FindItem(figure) == flag)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			bool result = num != 0;
			GC.KeepAlive(this);
			flag2 = result;
		}
		return flag2;
	}

	public int TotalItems()
	{
		int result;
		// The total matches the filter's scope, which is the document's PrimaryCount normally or
		// only the selection's Count for a selection export; the visibility filter is not
		// reflected in either number.
		if (!IsSelectionExport())
		{
			int primaryCount = getvdDocument().PrimaryCount;
			GC.KeepAlive(this);
			result = primaryCount;
		}
		else
		{
			int count = selection.Count;
			GC.KeepAlive(this);
			result = count;
		}
		return result;
	}

	public vdDocument getvdDocument()
	{
		vdDocument result = document;
		return result;
	}

	public IvdrawDocument_CreateObject(vdDocument doc)
	{
		document = doc;
		mglobalUtils = null;
		mGlobals = null;
		mCreatevdReadProxy = null;
		if (document != null)
		{
			selection = document.Selections.FindName("VDRAW_PREVIOUS_SELSET");
		}
		GC.KeepAlive(this);
	}

	private void _myTilde()
	{
		// Clearing the cached helpers means that a later call to globalUtils, Globals or
		// CreatevdReadProxy builds a fresh instance.
		mglobalUtils = null;
		mGlobals = null;
		mCreatevdReadProxy = null;
		document = null;
		selection = null;
	}

	public GlobalUtilities globalUtils()
	{
		// Created on the first call and reused afterwards until disposal clears it.
		if (mglobalUtils == null)
		{
			mglobalUtils = new GlobalUtilities();
		}
		GlobalUtilities result = mglobalUtils;
		return result;
	}

	public GlobalsInterRop Globals()
	{
		if (mGlobals == null)
		{
			mGlobals = new GlobalsInterRop();
		}
		GlobalsInterRop result = mGlobals;
		return result;
	}

	public ReadProxy CreatevdReadProxy()
	{
		if (mCreatevdReadProxy == null)
		{
			mCreatevdReadProxy = new ReadProxy();
		}
		ReadProxy result = mCreatevdReadProxy;
		return result;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		// The false path releases nothing; references are cleared only when this is called with
		// true.
		if (A_0)
		{
			_myTilde();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
internal partial class ICreateObject : IvdrawDocument_CreateObject
{
	/// <summary>
	/// Dispose only sets this to null; it is never passed to any release function here.
	/// </summary>
	public unsafe IContextRef* mainContext;

	private unsafe void _myTilde()
	{
		mainContext = null;
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			// The base Dispose runs in finally, so the inherited fields are cleared even if
			// clearing this class's own fields throws.
			try
			{
				_myTilde();
			}
			finally
			{
				base.Dispose(A_0);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
internal class DbDumperContext : ICreateObject
{
	private vdLeader _Global_Leader;

	private vdLeader _Global_Leader2;

	/// <summary>
	/// Set by SetError and never reset by any code here; callers read it through IsOutOfMemory.
	/// </summary>
	public bool mIsOutOfMemory;

	/// <summary>
	/// Native pointers that Dispose only sets to null, without releasing them.
	/// </summary>
	public unsafe OdDbBlockTableRecord* activeBlock;

	public unsafe OdDbStub* Global_LeaderMtextId;

	public vdLeader Global_Leader()
	{
		vdLeader result = _Global_Leader;
		return result;
	}

	public void Set_Global_Leader(vdLeader leader)
	{
		_Global_Leader = leader;
	}

	public vdLeader Global_Leader2()
	{
		vdLeader result = _Global_Leader2;
		return result;
	}

	public void Set_Global_Leader2(vdLeader leader)
	{
		_Global_Leader2 = leader;
	}

	private unsafe void _myTilde()
	{
		activeBlock = null;
		_Global_Leader = null;
		_Global_Leader2 = null;
		Global_LeaderMtextId = null;
	}

	public unsafe DbDumperContext(IContextRef* context)
		: base(context)
	{
		// The flag becomes true only after every field is set. If an assignment throws, the
		// finally block disposes the base state, so a partly built object does not keep its
		// references.
		bool flag = false;
		try
		{
			mIsOutOfMemory = false;
			activeBlock = null;
			_Global_Leader = null;
			_Global_Leader2 = null;
			Global_LeaderMtextId = null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsOutOfMemory()
	{
		bool result = mIsOutOfMemory;
		return result;
	}

	public void SetError(int hr)
	{
		// Only this one code sets the flag; any other hr leaves the state unchanged.
		if (hr == -2147024882)
		{
			mIsOutOfMemory = true;
		}
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			try
			{
				_myTilde();
			}
			finally
			{
				base.Dispose(A_0);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
internal partial class SaveDrawingContext : ICreateObject
{
	public vdMText Global_LeaderMText;

	/// <summary>
	/// When the object is disposed, a non-null pointer here is handed to Module1.eob with the
	/// argument 1.
	/// </summary>
	public unsafe NativeBlock40E* CollectionStack;

	private unsafe void _myTilde()
	{
		NativeBlock40E* intPtr = CollectionStack;
		void* obj;
		if (intPtr != null)
		{
			obj = Module1.eob(intPtr, 1u);
		}
		else
		{
			obj = null;
		}
		CollectionStack = null;
		Global_LeaderMText = null;
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			try
			{
				_myTilde();
			}
			finally
			{
				base.Dispose(A_0);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
/// <summary>
/// Eight bytes, the size of one long. Managed code never reads the field, and Release hands the
/// struct's address to Module1.lfp.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct OdString
{
	private long _String_val;

	[SpecialName]
	public unsafe static void Release(OdString* A_0)
	{
		Module1.lfp(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeBlobHandle
{
	private long _String_val;

	/// <summary>
	/// Its field has the same name as OdString's, but Release goes to Module1.eue rather than lfp,
	/// so the two types are released through different functions.
	/// </summary>
	[SpecialName]
	public unsafe static void Release(NativeBlobHandle* A_0)
	{
		Module1.eue(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct _bstr_t
{
	private long m_Data;

	[SpecialName]
	public unsafe static void Release(_bstr_t* A_0)
	{
		Module1.ReleaseBstr(A_0);
	}

	/// <summary>
	/// Declared as 24 bytes although only the first 8 are named by m_wstr; the remaining 16 bytes
	/// are opaque to managed code.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct Data_t
	{
		private long m_wstr;
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct OdRxObjectPtr
{
	private long m_pObject;

	[SpecialName]
	public unsafe static void Release(OdRxObjectPtr* A_0)
	{
		Module1.elu(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeCallbackHandle
{
	private long buffer;

	[SpecialName]
	public unsafe static void Release(NativeCallbackHandle* A_0)
	{
		Module1.evc(A_0);
	}
}
/// <summary>
/// StructLayout fixes the size at 24 bytes while only m_subentType, the first 8, is named, so
/// copies keep all 24 bytes even though managed code sees only the first 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct OdDbSubentId
{
	private long m_subentType;

	[SpecialName]
	public unsafe static void Release(OdDbSubentId* A_0)
	{
		Module1.emo(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeBufferOwner
{
	private long buffer;

	[SpecialName]
	public unsafe static void Release(NativeBufferOwner* A_0)
	{
		Module1.eun(A_0);
	}

	/// <summary>
	/// Sixteen bytes with a single 4-byte named field; the other 12 bytes exist only because of the
	/// Size setting.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct Buffer
	{
		private int _BUF;
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeGroupHandle
{
	private long myvalue;

	[SpecialName]
	public unsafe static void Release(NativeGroupHandle* A_0)
	{
		Module1.eth(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct OdDbPlotSettingsValidatorPE
{
	private long m_ptr;

	[CLSCompliant(false)]
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	public struct psvPaperInfo
	{
		private long bNameCacheValid;

		[SpecialName]
		public unsafe static void Release(psvPaperInfo* A_0)
		{
			Module1.hrb(A_0);
		}
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeListHandle
{
	private long m_ptr;

	[SpecialName]
	public unsafe static void Release(NativeListHandle* A_0)
	{
		Module1.eql(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct OdCmColor
{
	private long baseRGB;

	[SpecialName]
	public unsafe static void Release(OdCmColor* A_0)
	{
		Module1.lft(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeMapHandle
{
	private long buffer;

	[SpecialName]
	public unsafe static void Release(NativeMapHandle* A_0)
	{
		Module1.evg(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeNodeHandle
{
	private long m_pointer;

	[SpecialName]
	public unsafe static void Release(NativeNodeHandle* A_0)
	{
		Module1.eur(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeContextHandle
{
	private long pointer;

	[SpecialName]
	public unsafe static void Release(NativeContextHandle* A_0)
	{
		Module1.epp(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeQueueHandle
{
	private long ptr;

	[SpecialName]
	public unsafe static void Release(NativeQueueHandle* A_0)
	{
		Module1.esa(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeRecordHandle
{
	private long myptr;

	[SpecialName]
	public unsafe static void Release(NativeRecordHandle* A_0)
	{
		Module1.etv(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeStreamHandle
{
	private long pointer;

	[SpecialName]
	public unsafe static void Release(NativeStreamHandle* A_0)
	{
		Module1.esr(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeTableHandle
{
	private long ptr;

	[SpecialName]
	public unsafe static void Release(NativeTableHandle* A_0)
	{
		Module1.etr(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeDataHandle
{
	private long mycnt;

	[SpecialName]
	public unsafe static void Release(NativeDataHandle* A_0)
	{
		Module1.hxs(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeDictionaryHandle
{
	private long myptr;

	[SpecialName]
	public unsafe static void Release(NativeDictionaryHandle* A_0)
	{
		Module1.jcy(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeDequeHandle
{
	private long mypntr;

	[SpecialName]
	public unsafe static void Release(NativeDequeHandle* A_0)
	{
		Module1.jdj(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeEntityHandle
{
	private long _pFirst;

	[SpecialName]
	public unsafe static void Release(NativeEntityHandle* A_0)
	{
		Module1.hyq(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeFrameHandle
{
	private long pCollectionStack;

	[SpecialName]
	public unsafe static void Release(NativeFrameHandle* A_0)
	{
		// The field name pCollectionStack does not tie this struct to
		// SaveDrawingContext.CollectionStack, which is a NativeBlock40E pointer released through
		// eob instead.
		Module1.ReleaseSharedCellDef(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeGridHandle
{
	private long m_dbase;

	[SpecialName]
	public unsafe static void Release(NativeGridHandle* A_0)
	{
		Module1.ReleaseFontTable(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeGlyphHandle
{
	private long curContext;

	[SpecialName]
	public unsafe static void Release(NativeGlyphHandle* A_0)
	{
		Module1.ReleaseModel(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHatchHandle
{
	private long m_context;

	[SpecialName]
	public unsafe static void Release(NativeHatchHandle* A_0)
	{
		Module1.ReleaseGraphicsElement(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeGeometryHandle
{
	private long m_pObject;

	[SpecialName]
	public unsafe static void Release(NativeGeometryHandle* A_0)
	{
		Module1.eqp(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeGroupNodeHandle
{
	private long m_pAssocNet;

	[SpecialName]
	public unsafe static void Release(NativeGroupNodeHandle* A_0)
	{
		Module1.ReleaseElementIterator(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHyperlinkHandle
{
	private long _pN;

	[SpecialName]
	public unsafe static void Release(NativeHyperlinkHandle* A_0)
	{
		Module1.glc(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHostHandle
{
	private long m_ptr;

	[SpecialName]
	public unsafe static void Release(NativeHostHandle* A_0)
	{
		Module1.gln(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHashSetHandle
{
	private long m_ptr;

	[SpecialName]
	public unsafe static void Release(NativeHashSetHandle* A_0)
	{
		Module1.glq(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeIteratorHandle
{
	private long m_pobj;

	[SpecialName]
	public unsafe static void Release(NativeIteratorHandle* A_0)
	{
		Module1.gme(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeImageHandle
{
	private long pCurrConstructed;

	[SpecialName]
	public unsafe static void Release(NativeImageHandle* A_0)
	{
		Module1.gmh(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeIndexHandle
{
	private long m_reactorCollectionPtr;

	[SpecialName]
	public unsafe static void Release(NativeIndexHandle* A_0)
	{
		Module1.gmk(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeJoinHandle
{
	private long m_pTr;

	[SpecialName]
	public unsafe static void Release(NativeJoinHandle* A_0)
	{
		Module1.gmw(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeItemHandle
{
	private long curPlotDeviceId;

	[SpecialName]
	public unsafe static void Release(NativeItemHandle* A_0)
	{
		Module1.gns(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeMapPointHandle
{
	private long pDoc;

	[SpecialName]
	public unsafe static void Release(NativeMapPointHandle* A_0)
	{
		Module1.gfa(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeMeshHandle
{
	private long _textures;

	[SpecialName]
	public unsafe static void Release(NativeMeshHandle* A_0)
	{
		Module1.giq(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeMemoryHandle
{
	/// <summary>
	/// This struct and NativeMapPointHandle both name their field pDoc, yet they are released
	/// through gkk and gfa respectively.
	/// </summary>
	private long pDoc;

	[SpecialName]
	public unsafe static void Release(NativeMemoryHandle* A_0)
	{
		Module1.gkk(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeOverlayHandle
{
	private long m_pImpl;

	[SpecialName]
	public unsafe static void Release(NativeOverlayHandle* A_0)
	{
		Module1.gdg(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativePageHandle
{
	private long myptr;

	[SpecialName]
	public unsafe static void Release(NativePageHandle* A_0)
	{
		Module1.geq(A_0);
	}

	/// <summary>
	/// Same 16-byte shape as NativeBufferOwner.Buffer but a separate type, so the two are not
	/// interchangeable.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct Buffer
	{
		private int _Reps;
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeUnitBlockHandle
{
	private long _Ptr;

	[SpecialName]
	public unsafe static void Release(NativeUnitBlockHandle* A_0)
	{
		Module1.jcu(A_0);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeWorkerHandle
{
	private long myptr;

	/// <summary>
	/// Release takes the struct's address, so a value held inside a managed object must be pinned,
	/// for example with fixed, before it is passed in.
	/// </summary>
	[SpecialName]
	public unsafe static void Release(NativeWorkerHandle* A_0)
	{
		Module1.ReleaseUIntVector(A_0);
	}

	/// <summary>
	/// A nested 16-byte block that NativeWorkerHandle's own 8-byte layout does not include.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct Buffer
	{
		private int _PBUF;
	}
}
