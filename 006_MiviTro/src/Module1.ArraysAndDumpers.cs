/*
 * Unsafe helpers in Module1 for native memory and geometry. The largest part manages growable
 * native arrays (face points at 80 bytes each, paper infos at 72, strings and node pointers at 8)
 * whose first word points at element storage. Those arrays copy on write: a Reserve call
 * reallocates when the buffer is shared or too small, and a Grow call then constructs new elements
 * past the old end through PlacementNew, which hands back the caller's address. Each OdDg dumper
 * release funnels through ReleaseRxObjectDumper into DeleteRxObject, and the smart-pointer Attach
 * helpers reset the held pointer before attaching a new object. A few geometry routines fix up
 * text height and width factor and turn a parametric ellipse start and sweep into start and end
 * angles.
 */
using System;
using System.Runtime.InteropServices;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

internal partial class Module1 {
    /// <summary>
    /// Returns the node pointer it is given unchanged; the other Identity helpers below do the same
    /// for their own pointer types.
    /// </summary>
    internal static unsafe NativeGeometryHandle* IdentityNode(NativeGeometryHandle* _Arg) {
        NativeGeometryHandle* owner = _Arg;
        return owner;
    }

    /// <summary>
    /// Appends diff default face points to the list. It first reserves room for oldLen + diff
    /// elements, then constructs the new ones in the gap after the old end. For example, oldLen 3
    /// and diff 2 reserve 5 slots and construct 2 points starting 240 bytes into the storage.
    /// </summary>
    internal unsafe static void AppendFacePoints(FacePointList* list, uint unusedLength, uint oldLen, int diff) {
        ReserveFacePoints(list, oldLen + (uint)diff, true);
        // The list's first word holds the element storage pointer, and face points are 80 bytes
        // apart. The reserve above must run first because it can move the storage, so the address
        // is read only after it.
        ConstructFacePoints((OdDgMeshFaceLoops.FacePoint*)(*(long*)list + (long)((ulong)oldLen * 80UL)), (uint)diff);
    }

    internal static unsafe DWGHatchLine* IdentityHatchLine(DWGHatchLine* _Val) {
        DWGHatchLine* owner = _Val;
        return owner;
    }

    internal static unsafe DWGHatchLine* IdentityHatchLineArg(DWGHatchLine* _Arg) {
        DWGHatchLine* owner = _Arg;
        return owner;
    }

    internal static unsafe uint* IdentityUIntPointer(uint* _Arg) {
        uint* owner = _Arg;
        return owner;
    }

    /// <summary>
    /// Copies len face points from source to dest through CopyFacePointElements; overlap handling
    /// is whatever that routine does.
    /// </summary>
    internal unsafe static void CopyFacePoints(FacePointList* list, OdDgMeshFaceLoops.FacePoint* dest, OdDgMeshFaceLoops.FacePoint* source, uint len) {
        CopyFacePointElements(dest, source, len);
    }

    internal static unsafe double* IdentityDoublePointer(double* _Val) {
        double* owner = _Val;
        return owner;
    }

    /// <summary>
    /// Copies len hatch lines from source to dest by handing the work to CopyHatchLineElements.
    /// </summary>
    internal unsafe static void CopyHatchLines(HatchLineList* list, DWGHatchLine* dest, DWGHatchLine* source, uint len) {
        CopyHatchLineElements(dest, source, len);
    }

    internal static unsafe uint* IdentityUIntValue(uint* _Val) {
        uint* owner = _Val;
        return owner;
    }

    internal static unsafe OdDgMeshFaceLoops.FacePoint* IdentityFacePoint(OdDgMeshFaceLoops.FacePoint* _Arg) {
        OdDgMeshFaceLoops.FacePoint* owner = _Arg;
        return owner;
    }

    /// <summary>
    /// Copies len unsigned integers from source to dest through CopyUIntElements.
    /// </summary>
    internal unsafe static void CopyUInts(NativeWorkerHandle* list, uint* dest, uint* source, uint len) {
        CopyUIntElements(dest, source, len);
    }

    /// <summary>
    /// Reinterprets the block as its allocator and returns the offset that OffsetBuffer computes
    /// for _Off.
    /// </summary>
    internal unsafe static long ComputeBufferOffset(std.NativeBlock40D* block, ulong _Off) {
        long offset = OffsetBuffer(CastToBlockAllocator(block), _Off);
        return offset;
    }

    /// <summary>
    /// Allocates raw storage for _Count pointer-sized slots. ComputeNodeArrayBytes turns the count
    /// into bytes and rejects counts too large to size.
    /// </summary>
    internal unsafe static NativeGeometryHandle* AllocateNodeBlock(std.Allocator* allocator, ulong _Count) {
        NativeGeometryHandle* ptr = (NativeGeometryHandle*)AllocateBytes(ComputeNodeArrayBytes(_Count));
        return ptr;
    }

    /// <summary>
    /// Copy-on-write reserve. A shared buffer is always reallocated to len with realloc disabled,
    /// so this list gets private storage even when capacity already suffices. An unshared buffer is
    /// reallocated only when len exceeds its physical length, and only then is may_use_realloc
    /// passed through. For example, an unshared list with physical length 8 and len 5 is left
    /// untouched.
    /// </summary>
    internal unsafe static void ReserveFacePoints(FacePointList* list, uint len, [MarshalAs(UnmanagedType.U1)] bool may_use_realloc) {
        if (IsFacePointsShared(list)) {
            ReallocFacePoints(list, len, false, false, true);
        } else if (len > FacePointsPhysicalLength(list)) {
            ReallocFacePoints(list, len, may_use_realloc, false, true);
        }
    }

    /// <summary>
    /// Writes the 4 bytes at value into the slot PlacementNew returns, which is pElement itself.
    /// </summary>
    internal static unsafe void ConstructUInt(uint* pElement, uint* value) {
        *(int*)PlacementNew(4UL, (void*)pElement) = *(int*)value;
    }

    internal static unsafe void ConstructDefaultFacePoint(OdDgMeshFaceLoops.FacePoint* pElement) {
        // Default-initializes an 80-byte face point in place at pElement; no memory is allocated.
        InitFacePoint((OdDgMeshFaceLoops.FacePoint*)PlacementNew(80UL, (void*)pElement));
    }

    /// <summary>
    /// Treats the block's leading allocator base as its allocator, a pointer reinterpretation with
    /// no copy.
    /// </summary>
    internal static unsafe std.Allocator* CastToAllocator(std.NativeBlock40D* block) {
        std.Allocator* ptr = CastAllocatorBase((std.AllocatorBase*)block);
        return ptr;
    }

    /// <summary>
    /// Returns 2^61 - 1, the same cap that ComputeNodeArrayBytes enforces. At 8 bytes per element
    /// this is the largest count whose byte size still fits in 64 bits.
    /// </summary>
    internal static unsafe ulong MaxAllocationCount(std.Allocator* allocator) {
        return 2305843009213693951UL;
    }

    internal static unsafe std.Allocator* CastAllocatorBase(std.AllocatorBase* allocator) {
        std.Allocator* ptr = (std.Allocator*)allocator;
        return ptr;
    }

    internal static unsafe NativeGeometryHandle* IdentityNodeValue(NativeGeometryHandle* _Arg) {
        NativeGeometryHandle* owner = _Arg;
        return owner;
    }

    /// <summary>
    /// Builds an 8-byte node element in place at _Ptr by copying from source through CopyElement.
    /// </summary>
    internal unsafe static void ConstructNodeElement(std.Allocator* allocator, NativeGeometryHandle* _Ptr, NativeGeometryHandle* source) {
        CopyElement((NativeGeometryHandle*)PlacementNew(8UL, (void*)_Ptr), IdentityNodeValue(source));
    }

    internal static unsafe NativeGeometryHandle* IdentityNodeSource(NativeGeometryHandle* _Arg) {
        NativeGeometryHandle* owner = _Arg;
        return owner;
    }

    /// <summary>
    /// Same in-place copy as ConstructNodeElement, routed through IdentityNodeSource for the source
    /// pointer.
    /// </summary>
    internal unsafe static void ConstructNodeFromSource(std.Allocator* allocator, NativeGeometryHandle* _Ptr, NativeGeometryHandle* source) {
        CopyElement((NativeGeometryHandle*)PlacementNew(8UL, (void*)_Ptr), IdentityNodeSource(source));
    }

    /// <summary>
    /// Reads the element count stored at _Count and allocates that many 8-byte node slots.
    /// </summary>
    internal static unsafe NativeGeometryHandle** AllocateNodeArray(std.PointerAllocator* _Al, ulong* _Count) {
        NativeGeometryHandle** ptr = AllocateNodeArrayStorage(_Al, (ulong)(*(long*)_Count));
        return ptr;
    }

    /// <summary>
    /// Reads the node pointer the iterator currently holds.
    /// </summary>
    internal static unsafe NativeGeometryHandle** DereferenceNodeIterator(NativeGeometryHandle*** _It) {
        NativeGeometryHandle** ptr = *_It;
        return ptr;
    }

    /// <summary>
    /// Subtracts the two raw addresses and shifts right by 3, dividing by the 8-byte element size.
    /// For example, iterators 40 bytes apart give a distance of 5.
    /// </summary>
    internal static unsafe long NodeIteratorDistance(NativeGeometryHandle*** _First, NativeGeometryHandle*** _Last) {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    /// <summary>
    /// Pointer arithmetic scales _Off by the element size, so an offset of 2 moves 16 bytes.
    /// </summary>
    internal static unsafe NativeGeometryHandle** OffsetNodeIterator(NativeGeometryHandle*** _It, long _Off) {
        NativeGeometryHandle** ptr = *_It + _Off;
        return ptr;
    }

    /// <summary>
    /// Has an empty body; the range of plain pointers is left as it is.
    /// </summary>
    internal unsafe static void ClearNodeRange(NativeGeometryHandle** _First, NativeGeometryHandle** _Last) {
    }

    /// <summary>
    /// Converts an element count to a byte size for 8-byte slots. For example, count 3 gives 24
    /// bytes.
    /// </summary>
    internal static ulong ComputeNodeArrayBytes(ulong _Count) {
        // Checks the count before the multiply, because anything above 2^61 - 1 would overflow 64
        // bits when multiplied by 8.
        if (_Count > 2305843009213693951UL) {
            ThrowBadArrayLength();
        }
        return _Count * 8UL;
    }

    /// <summary>
    /// Allocates storage for _Count node-pointer slots, with the same length check as
    /// AllocateNodeBlock.
    /// </summary>
    internal unsafe static NativeGeometryHandle** AllocateNodeArrayStorage(std.PointerAllocator* allocator, ulong _Count) {
        NativeGeometryHandle** ptr = (NativeGeometryHandle**)AllocateBytes(ComputeNodeArrayBytes(_Count));
        return ptr;
    }

    /// <summary>
    /// Has an empty body; the iterators are not changed.
    /// </summary>
    internal unsafe static void ReleaseNodeRange(NativeGeometryHandle*** _First, NativeGeometryHandle*** _Last) {
    }

    /// <summary>
    /// Copies the pointers in [_First, _Last) to _Dest and returns the pointer CopyNodePointers
    /// gives back.
    /// </summary>
    internal unsafe static NativeGeometryHandle** CopyNodeRange(NativeGeometryHandle** _First, NativeGeometryHandle** _Last, NativeGeometryHandle** _Dest) {
        NativeGeometryHandle** ptr = CopyNodePointers(_First, _Last, _Dest);
        return ptr;
    }

    /// <summary>
    /// Copies the 8-byte pointer value held by _UIt into _It, so both iterators then point at the
    /// same slot.
    /// </summary>
    internal static unsafe void AssignNodeIterator(NativeGeometryHandle*** _It, NativeGeometryHandle*** _UIt) {
        *(long*)_It = *(long*)IdentityNodeIterator(_UIt);
    }

    internal static unsafe NativeGeometryHandle** ReadNodePointer(NativeGeometryHandle*** _Val) {
        NativeGeometryHandle** ptr = *_Val;
        return ptr;
    }

    internal static unsafe NativeGeometryHandle*** IdentityNodeIterator(NativeGeometryHandle*** _Arg) {
        NativeGeometryHandle*** owner = _Arg;
        return owner;
    }

    internal static unsafe NativeGeometryHandle*** IdentityNodeIteratorAlt(NativeGeometryHandle*** _Arg) {
        NativeGeometryHandle*** owner = _Arg;
        return owner;
    }

    internal static unsafe NativeGeometryHandle** IdentityNodeSlot(NativeGeometryHandle** _Arg) {
        NativeGeometryHandle** owner = _Arg;
        return owner;
    }

    /// <summary>
    /// Stores the pointer found at source into the slot at _Obj, using PlacementNew only to obtain
    /// that slot's address.
    /// </summary>
    internal static unsafe void ConstructNodeSlot(NativeGeometryHandle** _Obj, NativeGeometryHandle** source) {
        *(long*)PlacementNew(8UL, (void*)IdentityNodeSlotAddress(_Obj)) = *(long*)IdentityNodeSlot(source);
    }

    internal static unsafe NativeGeometryHandle** IdentityNodeSlotAddress(NativeGeometryHandle** _Val) {
        NativeGeometryHandle** ptr = _Val;
        return ptr;
    }

    /// <summary>
    /// Adds the figure only when both the figure and the collection are non-null, so a null either
    /// way is silently ignored.
    /// </summary>
    internal static void AddFigureToCollection(DbDumperContext context, vdFigure fig, vdEntities collection) {
        if (collection != null && fig != null) {
            collection.AddItem(fig);
        }
    }

    /// <summary>
    /// Searches _String for _SubStr by handing both to FindSubstring and returns its result.
    /// </summary>
    internal static unsafe char* wcsstr(char* _String, char* _SubStr) {
        char* result = FindSubstring(_String, _SubStr);
        return result;
    }

    /// <summary>
    /// Wraps the Win32 GetTempFileNameW call and passes its return value through unchanged, which
    /// is zero on failure.
    /// </summary>
    internal static unsafe uint GetTempFileName(char* lpPathName, char* lpPrefixString, uint uUnique, char* lpTempFileName) {
        uint result = GetTempFileNameW(lpPathName, lpPrefixString, uUnique, lpTempFileName);
        return result;
    }

    /// <summary>
    /// Returns the address of element _Pos in a buffer of 20-byte entries without a bounds check.
    /// For example, _Pos 3 lies 60 bytes past the storage pointer.
    /// </summary>
    internal static unsafe FPDF_PageMeasureDictInfo* MeasureDictAt(std.NativeBlock24D* block, ulong _Pos) {
        FPDF_PageMeasureDictInfo* ptr = (FPDF_PageMeasureDictInfo*)(*(long*)block + (long)(_Pos * 20UL));
        return ptr;
    }

    /// <summary>
    /// Frees the whole measure-dictionary list through FreeMeasureDictList.
    /// </summary>
    internal unsafe static void ReleaseMeasureDictList(std.NativeBlock24D* block) {
        FreeMeasureDictList(block);
    }

    internal unsafe static std.MeasureDictAllocator* GetMeasureDictAllocator(std.NativeBlock24D* block) {
        std.MeasureDictAllocator* ptr = CastMeasureDictAllocator((std.MeasureDictAllocatorBase*)block);
        return ptr;
    }

    /// <summary>
    /// Frees _Count entries of 20 bytes each, so _Count must match the number originally allocated
    /// for _Ptr.
    /// </summary>
    internal unsafe static void DeallocateMeasureDicts(std.MeasureDictAllocator* allocator, FPDF_PageMeasureDictInfo* _Ptr, ulong _Count) {
        DeallocateBytes((void*)_Ptr, _Count * 20UL);
    }

    internal static unsafe std.MeasureDictAllocator* CastMeasureDictAllocator(std.MeasureDictAllocatorBase* allocator) {
        std.MeasureDictAllocator* ptr = (std.MeasureDictAllocator*)allocator;
        return ptr;
    }

    /// <summary>
    /// Returns the pointer to the larger value. On a tie, or when either value is NaN and the
    /// comparison is false, it returns a.
    /// </summary>
    internal static unsafe float* MaxFloatPointer(float* a, float* b) {
        float* ptr;
        if (*a < *b) {
            ptr = b;
        } else {
            ptr = a;
        }
        return ptr;
    }

    /// <summary>
    /// Initializes the block header inside storage in place and returns the same storage pointer;
    /// the tag argument is not read.
    /// </summary>
    internal unsafe static std.MeasureDictAllocatorBase* InitMeasureDictStorage(std.MeasureDictAllocatorBase* storage, std._Zero_then_variadic_args_t tag) {
        IdentityMeasureDictAllocator((std.MeasureDictAllocator*)storage);
        InitMeasureDictBlock((std.NativeBlock24C*)storage);
        return storage;
    }

    /// <summary>
    /// Has an empty body; no element in the range is destroyed.
    /// </summary>
    internal unsafe static void DestroyMeasureDictRange(FPDF_PageMeasureDictInfo* _First, FPDF_PageMeasureDictInfo* _Last, std.MeasureDictAllocator* _Al) {
    }

    internal static unsafe std.MeasureDictAllocator* IdentityMeasureDictAllocator(std.MeasureDictAllocator* allocator) {
        return allocator;
    }

    /// <summary>
    /// Returns eOk without reading the device name or the media.
    /// </summary>
    internal static unsafe OdResult ValidateDeviceMedia(OdPlotSettingsValidatorPEImpl2* validator, OdString* deviceName, OdString* defaultMedia) {
        OdResult odResult = OdResult.eOk;
        return odResult;
    }

    /// <summary>
    /// Returns eOk without reading the device name or the paper info.
    /// </summary>
    internal unsafe static OdResult ValidatePaperInfo(OdPlotSettingsValidatorPEImpl2* validator, OdString* deviceName, OdDbPlotSettingsValidatorPE.psvPaperInfo* pMediaInfo) {
        OdResult odResult = OdResult.eOk;
        return odResult;
    }

    /// <summary>
    /// Returns the static ValidatorClassDesc, the same descriptor GetValidatorImplClass returns for
    /// any instance.
    /// </summary>
    internal unsafe static OdRxClass* GetValidatorClass() {
        OdRxClass* result = ValidatorClassDesc;
        return result;
    }

    internal static unsafe OdRxClass* GetValidatorImplClass(OdPlotSettingsValidatorImpl2* validator) {
        OdRxClass* result = ValidatorClassDesc;
        return result;
    }

    /// <summary>
    /// Protocol lookup is handed straight to the base implementation.
    /// </summary>
    internal unsafe static OdRxObject* QueryValidatorProtocol(OdPlotSettingsValidatorImpl2* validator, OdRxClass* protocolClass) {
        OdRxObject* result = QueryValidatorBaseProtocol(validator, protocolClass);
        return result;
    }

    /// <summary>
    /// Destroys the validator through the generic DeleteRxObject path.
    /// </summary>
    internal unsafe static void ReleaseValidator(OdDbPlotSettingsValidator* validator) {
        DeleteRxObject((OdRxObject*)validator);
    }

    /// <summary>
    /// Returns a writable pointer to paper info index. The index is asserted first, then the list
    /// is made unique so a write cannot reach another list that shares the buffer. The address is
    /// computed last, since unsharing can move storage, with a 72-byte stride; index 2 lies 144
    /// bytes in.
    /// </summary>
    internal unsafe static OdDbPlotSettingsValidatorPE.psvPaperInfo* PaperInfoAt(PaperInfoList* list, uint index) {
        AssertPaperInfoIndex(list, index);
        EnsurePaperInfoUnique(list);
        return (OdDbPlotSettingsValidatorPE.psvPaperInfo*)(*(long*)list + (long)((ulong)index * 72UL));
    }

    /// <summary>
    /// Inserts every string of otherArray at the position GetStringListHeader gives for list, then
    /// returns list. An empty otherArray yields a null start pointer from GetStringListData.
    /// </summary>
    internal unsafe static PooledRecord* AssignStringList(PooledRecord* list, PooledRecord* otherArray) {
        InsertStringRange(list, GetStringListHeader(list), GetStringListData(otherArray), GetStringListEnd(otherArray));
        return list;
    }

    /// <summary>
    /// Same pattern as PaperInfoAt for strings: assert the index, unshare, then address the element
    /// with an 8-byte stride.
    /// </summary>
    internal unsafe static OdString* StringAt(PooledRecord* list, uint index) {
        AssertStringIndex(list, index);
        EnsureStringListUnique(list);
        return (OdString*)(*(long*)list + (long)((ulong)index * 8UL));
    }

    /// <summary>
    /// Releases the held validator pointer through ReleaseValidatorPointer.
    /// </summary>
    internal unsafe static void ReleaseValidatorHandle(ShaderRecord* handle) {
        ReleaseValidatorPointer(handle);
    }

    /// <summary>
    /// Points the handle at pObject through ResetBaseObjectPtr and returns the handle; the attach
    /// flag is not read.
    /// </summary>
    internal unsafe static ShaderRecord* AttachValidatorHandle(ShaderRecord* handle, OdPlotSettingsValidatorImpl2* pObject, OdRxObjMod attach) {
        ResetBaseObjectPtr((OdBaseObjectPtr*)handle, (OdRxObject*)pObject);
        return handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPaperInfoListShared(PaperInfoList* list) {
        // The buffer counts as shared when its reference count is above 1, which is the trigger
        // for copy-on-write.
        return GetRefCount((OdRefCounter*)GetPaperInfoHeader(list)) > 1;
    }

    /// <summary>
    /// The buffer header sits 16 bytes before the element storage the list's first word points to.
    /// </summary>
    internal unsafe static PaperInfoList.Buffer* GetPaperInfoBufferHeader(PaperInfoList* list) {
        return (PaperInfoList.Buffer*)(*(long*)list - 16L);
    }

    internal unsafe static PaperInfoList.Buffer* GetPaperInfoHeader(PaperInfoList* list) {
        return (PaperInfoList.Buffer*)(*(long*)list - 16L);
    }

    /// <summary>
    /// Reallocates at the current physical length with realloc disabled, so a shared buffer becomes
    /// a private copy without changing capacity.
    /// </summary>
    internal unsafe static void EnsurePaperInfoUnique(PaperInfoList* list) {
        if (IsPaperInfoListShared(list)) {
            ReallocPaperInfos(list, PaperInfoPhysicalLength(list), false, false, true);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsStringListShared(PooledRecord* list) {
        // Same shared test as for paper infos, reading the reference count from the string buffer
        // header.
        return GetRefCount((OdRefCounter*)GetRefBufferHeader(list)) > 1;
    }

    /// <summary>
    /// Returns the first element, or null for an empty list, and does not unshare the buffer.
    /// </summary>
    internal unsafe static OdString* GetStringListData(PooledRecord* list) {
        OdString* result;
        if (!IsStringListEmpty(list)) {
            result = GetStringListFirst(list);
        } else {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Unshares before returning the first element, so the caller may write through the result; an
    /// empty list returns null without unsharing.
    /// </summary>
    internal unsafe static OdString* GetStringListDataUnique(PooledRecord* list) {
        OdString* result;
        if (!IsStringListEmpty(list)) {
            EnsureStringListUnique(list);
            result = GetStringListFirstUnique(list);
        } else {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Gives the string list private storage when its buffer is shared, keeping the current
    /// capacity.
    /// </summary>
    internal unsafe static void EnsureStringListUnique(PooledRecord* list) {
        if (IsStringListShared(list)) {
            ReallocStrings(list, StringListPhysicalLength(list), false, false, true);
        }
    }

    internal unsafe static OdString* GetStringListHeader(PooledRecord* list) {
        return GetStringListBegin(list);
    }

    /// <summary>
    /// Copy-constructs a string in place at pElement from value.
    /// </summary>
    internal unsafe static void ConstructStringFromValue(OdString* pElement, OdString* value) {
        ConstructString((OdString*)PlacementNew(8UL, (void*)pElement), IdentityStringArg(value));
    }

    internal unsafe static void ConstructStringCopy(OdString* pElement, OdString* value) {
        ConstructString((OdString*)PlacementNew(8UL, (void*)pElement), value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPaperInfoIndexValid(PaperInfoList* list, uint i) {
        // Because i is unsigned, a single comparison against the length covers both bounds.
        return i < (uint)PaperInfoLength(list);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPaperInfoListEmpty(PaperInfoList* list) {
        return PaperInfoSize(list) == 0U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FalseConstant() {
        return false;
    }

    /// <summary>
    /// Runs the destructor but passes flags 0, so the 72-byte block itself is not freed.
    /// </summary>
    internal unsafe static void DestroyPaperInfo(OdDbPlotSettingsValidatorPE.psvPaperInfo* pObject) {
        FreePaperInfo(pObject, 0U);
    }

    /// <summary>
    /// Reads the storage pointer from the list's first word, but only when the length is non-zero;
    /// otherwise it returns null.
    /// </summary>
    internal unsafe static OdString* GetStringListFirst(PooledRecord* list) {
        OdString* result;
        if (StringListLength(list) != 0U) {
            result = *(OdString**)list;
        } else {
            result = null;
        }
        return result;
    }

    internal unsafe static OdString* GetStringListFirstUnique(PooledRecord* list) {
        OdString* result;
        if (StringListLength(list) != 0U) {
            result = *(OdString**)list;
        } else {
            result = null;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsStringIndexValid(PooledRecord* list, uint i) {
        return i < (uint)StringListLength(list);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsStringListEmpty(PooledRecord* list) {
        return StringListSize(list) == 0U;
    }

    internal unsafe static OdString* GetStringListDataAlias(PooledRecord* list) {
        return GetStringListData(list);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FalseFlag() {
        return false;
    }

    /// <summary>
    /// Always runs the destructor, frees the 72 bytes only when bit 0 of flags is set, and returns
    /// the same pointer in both cases.
    /// </summary>
    internal unsafe static void* FreePaperInfo(OdDbPlotSettingsValidatorPE.psvPaperInfo* info, uint flags) {
        DestructPaperInfo(info);
        if ((flags & 1U) != 0U) {
            delete((void*)info, 72UL);
        }
        return info;
    }

    /// <summary>
    /// Move-constructs a 72-byte paper info in place at pElement from value.
    /// </summary>
    internal unsafe static void ConstructPaperInfoFromValue(OdDbPlotSettingsValidatorPE.psvPaperInfo* pElement, OdDbPlotSettingsValidatorPE.psvPaperInfo* value) {
        MoveConstructPaperInfo((OdDbPlotSettingsValidatorPE.psvPaperInfo*)PlacementNew(72UL, (void*)pElement), IdentityPaperInfo(value));
    }

    internal unsafe static void DestroyString(OdString* pElement) {
        ConstructString((OdString*)PlacementNew(8UL, (void*)pElement));
    }

    /// <summary>
    /// Grows the paper info list by diff elements: it reserves oldLen + diff slots, then
    /// default-constructs the new ones. For example, oldLen 4 and diff 1 construct one entry 288
    /// bytes into storage.
    /// </summary>
    internal unsafe static void GrowPaperInfoList(PaperInfoList* list, uint unusedLength, uint oldLen, int diff) {
        ReservePaperInfos(list, oldLen + (uint)diff, true);
        ConstructPaperInfos((OdDbPlotSettingsValidatorPE.psvPaperInfo*)(*(long*)list + (long)((ulong)oldLen * 72UL)), (uint)diff);
    }

    internal static unsafe OdString* IdentityStringValue(OdString* _Val) {
        OdString* owner = _Val;
        return owner;
    }

    internal static unsafe OdString* IdentityStringArg(OdString* _Arg) {
        OdString* owner = _Arg;
        return owner;
    }

    /// <summary>
    /// Same growth pattern for strings, with an 8-byte stride. For example, oldLen 2 and diff 3
    /// construct three strings starting 16 bytes in.
    /// </summary>
    internal unsafe static void GrowStringList(PooledRecord* list, uint unusedLength, uint oldLen, int diff) {
        ReserveStrings(list, oldLen + (uint)diff, true);
        ConstructStrings((OdString*)(*(long*)list + (long)((ulong)oldLen * 8UL)), (uint)diff);
    }

    internal unsafe static void CopyPaperInfos(PaperInfoList* list, OdDbPlotSettingsValidatorPE.psvPaperInfo* dest, OdDbPlotSettingsValidatorPE.psvPaperInfo* source, uint len) {
        CopyPaperInfoElements(dest, source, len);
    }

    internal unsafe static void CopyStrings(PooledRecord* list, OdString* dest, OdString* source, uint len) {
        CopyStringElements(dest, source, len);
    }

    internal static unsafe OdDbPlotSettingsValidatorPE.psvPaperInfo* IdentityPaperInfo(OdDbPlotSettingsValidatorPE.psvPaperInfo* _Arg) {
        OdDbPlotSettingsValidatorPE.psvPaperInfo* owner = _Arg;
        return owner;
    }

    /// <summary>
    /// Copy-on-write reserve for paper infos, following the same shared and capacity rules as
    /// ReserveFacePoints.
    /// </summary>
    internal unsafe static void ReservePaperInfos(PaperInfoList* list, uint len, [MarshalAs(UnmanagedType.U1)] bool may_use_realloc) {
        if (IsPaperInfoListShared(list)) {
            ReallocPaperInfos(list, len, false, false, true);
        } else if (len > PaperInfoPhysicalLength(list)) {
            ReallocPaperInfos(list, len, may_use_realloc, false, true);
        }
    }

    /// <summary>
    /// Copy-on-write reserve for strings; a shared buffer is reallocated even when len fits.
    /// </summary>
    internal unsafe static void ReserveStrings(PooledRecord* list, uint len, [MarshalAs(UnmanagedType.U1)] bool may_use_realloc) {
        if (IsStringListShared(list)) {
            ReallocStrings(list, len, false, false, true);
        } else if (len > StringListPhysicalLength(list)) {
            ReallocStrings(list, len, may_use_realloc, false, true);
        }
    }

    /// <summary>
    /// Copy-constructs a paper info in place from value; ConstructDefaultPaperInfo below is the
    /// no-argument form.
    /// </summary>
    internal unsafe static void ConstructPaperInfoCopy(OdDbPlotSettingsValidatorPE.psvPaperInfo* pElement, OdDbPlotSettingsValidatorPE.psvPaperInfo* value) {
        ConstructPaperInfo((OdDbPlotSettingsValidatorPE.psvPaperInfo*)PlacementNew(72UL, (void*)pElement), value);
    }

    internal unsafe static void ConstructDefaultPaperInfo(OdDbPlotSettingsValidatorPE.psvPaperInfo* pElement) {
        ConstructPaperInfo((OdDbPlotSettingsValidatorPE.psvPaperInfo*)PlacementNew(72UL, (void*)pElement));
    }

    /// <summary>
    /// Releases the dumper through its base traits-dumper release routine.
    /// </summary>
    internal unsafe static void ReleaseSubEntityTraitsDumper(Dgn_OdGiSubEntityTraitsDumper* dumper) {
        ReleaseTraitsDumperBase((OdGiSubEntityTraitsDumper*)dumper);
    }

    /// <summary>
    /// Stores the stub pointer into the id's first word, so the id then refers to objectId.
    /// </summary>
    internal static unsafe OdDgElementId* AssignElementId(OdDgElementId* id, OdDbStub* objectId) {
        *(OdDbStub**)id = objectId;
        return id;
    }

    /// <summary>
    /// No memory is allocated: the caller-supplied address is returned as is, and size is not read.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, NativeTypes.__clr_placement_new_t tag) {
        return _Where;
    }

    /// <summary>
    /// Has an empty body, so the memory at place is left as it is.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, NativeTypes.__clr_placement_new_t tag) {
    }

    /// <summary>
    /// Computes the absolute value through labs.
    /// </summary>
    internal static int abs(int _X) {
        return labs(_X);
    }

    /// <summary>
    /// Puts the variant into the empty state with the OLE VariantInit call and returns the same
    /// pointer.
    /// </summary>
    internal static unsafe _variant_t* InitVariant(_variant_t* variant) {
        VariantInit((tagVARIANT*)variant);
        return variant;
    }

    /// <summary>
    /// Frees whatever the variant holds through VariantClear, leaving it empty.
    /// </summary>
    internal unsafe static void ClearVariant(_variant_t* variant) {
        VariantClear((tagVARIANT*)variant);
    }

    /// <summary>
    /// Assigns the object held by source to target and returns target for chaining.
    /// </summary>
    internal unsafe static OdRxObjectPtr* AssignRxObjectPtr(OdRxObjectPtr* target, OdBaseObjectPtr* source) {
        AssignRxObject(target, GetBaseObject(source));
        return target;
    }

    /// <summary>
    /// Reads the raw object pointer stored in the smart pointer's first word without changing its
    /// reference.
    /// </summary>
    internal unsafe static OdRxObject* GetRxObject(OdRxObjectPtr* ptr) {
        OdRxObject* result = *(OdRxObject**)ptr;
        return result;
    }

    internal unsafe static OdRxObject* GetRxObjectValue(OdRxObjectPtr* ptr) {
        OdRxObject* result = *(OdRxObject**)ptr;
        return result;
    }

    /// <summary>
    /// Reads the point's memory in place as a vector; no copy is made, so writes through the result
    /// change the point.
    /// </summary>
    internal unsafe static OdGeVector3d* AsVector3d(OdGePoint3d* point) {
        OdGeVector3d* result = (OdGeVector3d*)point;
        return result;
    }

    internal unsafe static OdGeVector3d* AsVector3dAlt(OdGePoint3d* point) {
        OdGeVector3d* result = (OdGeVector3d*)point;
        return result;
    }

    internal unsafe static OdGeVector2d* AsVector2d(OdGePoint2d* point) {
        OdGeVector2d* result = (OdGeVector2d*)point;
        return result;
    }

    /// <summary>
    /// Returns the extents' leading point, the one stored at the start of its memory.
    /// </summary>
    internal unsafe static OdGePoint3d* ExtentsAsPoint3d(OdGeExtents3d* extents) {
        OdGePoint3d* result = (OdGePoint3d*)extents;
        return result;
    }

    internal unsafe static OdDbStub* GetElementIdStub(OdDgElementId* id) {
        OdDbStub* result = *(OdDbStub**)id;
        return result;
    }

    internal unsafe static OdGePoint2d* ExtentsAsPoint2d(OdGeExtents2d* extents) {
        OdGePoint2d* result = (OdGePoint2d*)extents;
        return result;
    }

    /// <summary>
    /// Fixes a text height near zero (within 1e-8) to HeightMultiplier, then sets the width factor
    /// to LengthMultiplier divided by that height, falling back to 1 when the factor is near zero.
    /// For example, height 0, HeightMultiplier 2 and LengthMultiplier 3 give height 2 and factor
    /// 1.5.
    /// </summary>
    internal static unsafe void FixTextSize(double HeightMultiplier, double LengthMultiplier, double Ascent, double TextBoxHeight, double* height, double* withFactor) {
        // The height is corrected before the division so that a zero height is never used as the
        // divisor.
        if (AreEqual(*height, 0.0, 1E-08)) {
            *height = HeightMultiplier;
        }
        *withFactor = LengthMultiplier / *height;
        if (AreEqual(*withFactor, 0.0, 1E-08)) {
            *withFactor = 1.0;
        }
    }

    /// <summary>
    /// Both class getters return the static DumperClassDesc, whatever the dumper instance.
    /// </summary>
    internal unsafe static OdRxClass* GetDumperClass() {
        OdRxClass* result = DumperClassDesc;
        return result;
    }

    internal static unsafe OdRxClass* GetDumperClassOf(OdRxObject_Dumper* dumper) {
        OdRxClass* result = DumperClassDesc;
        return result;
    }

    internal unsafe static OdRxObject* QueryDumperProtocol(OdRxObject_Dumper* dumper, OdRxClass* protocolClass) {
        OdRxObject* result = QueryDumperBaseProtocol(dumper, protocolClass);
        return result;
    }

    /// <summary>
    /// Every OdDg dumper release below casts to this base type and ends in DeleteRxObject through
    /// ReleaseRxObjectBase.
    /// </summary>
    internal unsafe static void ReleaseRxObjectDumper(OdRxObject_Dumper* dumper) {
        ReleaseRxObjectBase((RxObjectBase*)dumper);
    }

    internal unsafe static void ReleaseRxObjectBase(RxObjectBase* obj) {
        DeleteRxObject((OdRxObject*)obj);
    }

    /// <summary>
    /// The database dumper is released through the shared dumper path.
    /// </summary>
    internal unsafe static void ReleaseDgDatabaseDumper(OdDgDatabase_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgModelDumper(OdDgModel_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgLine2dDumper(OdDgLine2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgLine3dDumper(OdDgLine3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgLineString2dDumper(OdDgLineString2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgLineString3dDumper(OdDgLineString3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgText2dDumper(OdDgText2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgText3dDumper(OdDgText3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgTextNode2dDumper(OdDgTextNode2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgTextNode3dDumper(OdDgTextNode3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgShape2dDumper(OdDgShape2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgShape3dDumper(OdDgShape3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgCurve2dDumper(OdDgCurve2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgCurve3dDumper(OdDgCurve3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgEllipse2dDumper(OdDgEllipse2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgEllipse3dDumper(OdDgEllipse3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgArc2dDumper(OdDgArc2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgArc3dDumper(OdDgArc3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgConeDumper(OdDgCone_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgComplexStringDumper(OdDgComplexString_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgComplexShapeDumper(OdDgComplexShape_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgPointString2dDumper(OdDgPointString2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgPointString3dDumper(OdDgPointString3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgDimensionDumper(OdDgDimension_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgMultilineDumper(OdDgMultiline_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgBSplineCurve2dDumper(OdDgBSplineCurve2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgBSplineCurve3dDumper(OdDgBSplineCurve3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgSurfaceDumper(OdDgSurface_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgSolidDumper(OdDgSolid_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    /// <summary>
    /// Raster dumpers are released through the same single path as the geometry dumpers.
    /// </summary>
    internal unsafe static void ReleaseDgRasterAttachmentHeaderDumper(OdDgRasterAttachmentHeader_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgRasterHeader2dDumper(OdDgRasterHeader2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgRasterHeader3dDumper(OdDgRasterHeader3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgRasterComponentDumper(OdDgRasterComponent_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgTagElementDumper(OdDgTagElement_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgCellHeader2dDumper(OdDgCellHeader2d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgCellHeader3dDumper(OdDgCellHeader3d_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgBSplineSurfaceDumper(OdDgBSplineSurface_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgLevelTableDumper(OdDgLevelTable_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgLevelTableRecordDumper(OdDgLevelTableRecord_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgLineStyleTableDumper(OdDgLineStyleTable_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgLineStyleTableRecordDumper(OdDgLineStyleTableRecord_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgTextStyleTableDumper(OdDgTextStyleTable_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgTextStyleTableRecordDumper(OdDgTextStyleTableRecord_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgDimStyleTableDumper(OdDgDimStyleTable_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgDimStyleTableRecordDumper(OdDgDimStyleTableRecord_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgRegAppTableDumper(OdDgRegAppTable_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgRegAppTableRecordDumper(OdDgRegAppTableRecord_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgViewGroupTableDumper(OdDgViewGroupTable_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgViewGroupDumper(OdDgViewGroup_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgViewDumper(OdDgView_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgNamedViewTableDumper(OdDgNamedViewTable_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgSharedCellDefinitionTableDumper(OdDgSharedCellDefinitionTable_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgSharedCellDefinitionDumper(OdDgSharedCellDefinition_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgSharedCellReferenceDumper(OdDgSharedCellReference_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgReferenceHeaderDumper(OdDgReferenceHeader_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    /// <summary>
    /// The mesh dumpers from here on use the shared release path too.
    /// </summary>
    internal unsafe static void ReleaseDgMeshFaceLoopsDumper(OdDgMeshFaceLoops_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgMeshPointCloudDumper(OdDgMeshPointCloud_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgMeshTriangleListDumper(OdDgMeshTriangleList_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgMeshQuadListDumper(OdDgMeshQuadList_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgMeshTriangleGridDumper(OdDgMeshTriangleGrid_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    internal unsafe static void ReleaseDgMeshQuadGridDumper(OdDgMeshQuadGrid_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    /// <summary>
    /// Proxy element dumpers are released through the same path.
    /// </summary>
    internal unsafe static void ReleaseDgProxyElementDumper(OdDgProxyElement_Dumper* dumper) {
        ReleaseRxObjectDumper((OdRxObject_Dumper*)dumper);
    }

    /// <summary>
    /// Dumps the element's linkages; only the element pointer reaches DumpElementLinkages.
    /// </summary>
    internal unsafe static void DumpLinkages(OdRxObject_Dumper* dumper, vdPrimary primary, NativeGeometryHandle* element) {
        DumpElementLinkages(element);
    }

    /// <summary>
    /// Releases the arc by stepping down the hierarchy, from arc to 2D curve and then to 2D entity.
    /// </summary>
    internal unsafe static void ReleaseEllipArc2d(OdGeEllipArc2d* arc) {
        ReleaseCurve2d((OdGeCurve2d*)arc);
    }

    internal unsafe static void ReleaseCurve2d(OdGeCurve2d* curve) {
        ReleaseEntity2d((OdGeEntity2d*)curve);
    }

    /// <summary>
    /// Converts a parametric start and sweep into angles of actual points, each point being (cos t
    /// * MajorLength, sin t * MinorLength) measured from the origin by GetAngle. For a negative
    /// sweep the two ends swap, so sang always comes from the smaller parameter. For example,
    /// MajorLength 2, MinorLength 1 and dgn_sang of pi/4 give the point (about 1.414, about 0.707).
    /// </summary>
    internal static unsafe void getellipseAngles(OdRxObject_Dumper* dumper, double MajorLength, double MinorLength, double dgn_sang, double dgn_angw, double* sang, double* eang) {
        if (dgn_angw >= 0.0) {
            *sang = GetAngle(0.0, 0.0, cos(dgn_sang) * MajorLength, sin(dgn_sang) * MinorLength);
            *eang = GetAngle(0.0, 0.0, cos(dgn_sang + dgn_angw) * MajorLength, sin(dgn_sang + dgn_angw) * MinorLength);
        } else {
            *eang = GetAngle(0.0, 0.0, cos(dgn_sang) * MajorLength, sin(dgn_sang) * MinorLength);
            *sang = GetAngle(0.0, 0.0, cos(dgn_sang + dgn_angw) * MajorLength, sin(dgn_sang + dgn_angw) * MinorLength);
        }
    }

    /// <summary>
    /// Reads the body pointer held in the wrapper's first word.
    /// </summary>
    internal unsafe static OdDbBody* GetBodyPointer(BodyPointer* ptr) {
        return *(OdDbBody**)ptr;
    }

    internal unsafe static void ReleaseBodyPointer(BodyPointer* ptr) {
        ReleaseBody(ptr);
    }

    /// <summary>
    /// Resets the held pointer before attaching the body from pObject, so the wrapper never holds
    /// two objects at once.
    /// </summary>
    internal unsafe static BodyPointer* AttachBodyPointer(BodyPointer* ptr, OdRxObjectPtr* pObject) {
        ResetBaseObjectPtr((OdBaseObjectPtr*)ptr);
        AttachBody(ptr, GetRxObjectPtrValue(pObject));
        return ptr;
    }

    /// <summary>
    /// Reads the BRep entity protocol extension pointer held in the token's first word.
    /// </summary>
    internal unsafe static OdDgBRepEntityPE* GetBRepEntityPE(RenderToken* token) {
        return *(OdDgBRepEntityPE**)token;
    }

    internal unsafe static void ReleaseBRepEntityPE(RenderToken* token) {
        ReleaseBRepEntity(token);
    }

    /// <summary>
    /// Same reset-then-attach order as AttachBodyPointer, attaching pObject directly.
    /// </summary>
    internal unsafe static RenderToken* AttachBRepEntityPE(RenderToken* token, OdRxObject* pObject) {
        ResetBaseObjectPtr((OdBaseObjectPtr*)token);
        AttachBRepEntity(token, pObject);
        return token;
    }

    /// <summary>
    /// Reads the model dumper pointer held in the handle's first word.
    /// </summary>
    internal unsafe static OdDgModel_Dumper* GetModelDumperPointerValue(InputHandle* handle) {
        return *(OdDgModel_Dumper**)handle;
    }

    internal unsafe static void ReleaseModelDumperPointer(InputHandle* handle) {
        ReleaseModelDumper(handle);
    }

    /// <summary>
    /// Resets the handle, then attaches the object held by pObject and returns the handle.
    /// </summary>
    internal unsafe static InputHandle* AttachModelDumperPointer(InputHandle* handle, OdBaseObjectPtr* pObject) {
        ResetBaseObjectPtr((OdBaseObjectPtr*)handle);
        AttachModelDumper(handle, GetBaseObject(pObject));
        return handle;
    }
}
