/*
 * Thin static helpers over native wrapper records whose first eight bytes hold a pointer: getters
 * read that pointer back as a typed object, attach and assign helpers clear or replace it through
 * elq and a per-type setter, and release helpers pass it to a per-type routine. Buffer-backed
 * records such as TableRecord, PooledRecord, TokenRecord, ValueCell, ValueList and
 * NativePageHandle keep a data pointer with a header 16 bytes before it, and their create, assign
 * and release helpers pass that header to routines such as lbk, iay, evu or gpb. Raw element
 * access goes through guards that return null when a count is zero, and GetPageDataOrNull first
 * detaches a shared page buffer. A few managed helpers compute an ellipse angle, detect
 * image-filled hatch curves and pack transparency values into one int. COM-style slots zero
 * themselves and raise a COM error when a nonzero null flag is passed.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using TD_COLLADA_IMPORT;
using TD_DWF_EXPORT;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using static Module1;

internal partial class Module1
{
    /// <summary>
    /// Clears the slot with one-argument elq first, then stores the object that elr extracts from
    /// pObject through ida; most Attach helpers below follow this clear-then-set order with their
    /// own setter.
    /// </summary>
    internal static unsafe TaskSlot* AttachObject(TaskSlot* self, OdBaseObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        ida(self, elr(pObject));
        return self;
    }

    internal static unsafe OdColladaImport* GetColladaImport(TaskRecord* self)
    {
        // Reads the first eight bytes of the record as the OdColladaImport pointer, with no check,
        // so a zeroed record returns null.
        OdColladaImport* result = *(OdColladaImport**)self;
        return result;
    }

    internal static unsafe TaskRecord* SetColladaImport(TaskRecord* self, OdColladaImport* pObject)
    {
        // Delegates the store to idc and returns self so calls can be chained.
        idc(self, pObject);
        TaskRecord* result = self;
        return result;
    }

    internal static unsafe void ReleaseColladaImport(TaskRecord* self)
    {
        idb(self);
    }

    internal static unsafe TaskRecord* AttachColladaImport(TaskRecord* self, OdColladaImport* pObject)
    {
        // Two-argument elq stores pObject directly into the slot, then idd runs on self; unlike
        // AttachObject there is no separate clearing call first.
        elq((OdBaseObjectPtr*)self, (OdRxObject*)pObject);
        idd(self);
        return self;
    }

    internal static unsafe TableRecord* AssignBufferFrom(TableRecord* self, TableRecord* source)
    {
        // Source's header goes to ReleaseBufferRef before self's header goes to iay, and only
        // after both does the eight-byte pointer copy happen, so afterwards self and source point
        // at the same data block.
        ReleaseBufferRef(GetBufferHeaderAlt(source));
        iay(GetBufferHeader(self));
        *(long*)self = *(long*)source;
        TableRecord* result = self;
        return result;
    }

    internal static unsafe void ReleaseBuffer(TableRecord* self)
    {
        // Passes the header 16 bytes before self's data pointer to iay, the same call
        // AssignBufferFrom makes on self's old buffer before overwriting it.
        iay(GetBufferHeader(self));
    }

    internal static unsafe TableRecord* CreateBuffer(TableRecord* self)
    {
        *(long*)self = iba(iaz());
        // After the pointer from iba(iaz()) is stored, the header in front of it goes to
        // ReleaseBufferRef, the same call AssignBufferFrom makes on a buffer it starts sharing.
        ReleaseBufferRef(GetBufferHeader(self));
        return self;
    }

    internal static unsafe uint AddPageAndGetIndex(TableRecord* self, DwfPageData* value)
    {
        idg(self, value);
        // idf is read after idg has run, so the result is the index of the last slot: if idf
        // reports 3 after the add, 2 is returned.
        uint result = idf(self) - 1u;
        return result;
    }

    internal static unsafe ResizableRecord* AssignArray(ResizableRecord* self, ResizableRecord* otherArray)
    {
        // Passes self's begin pointer, the other array's element pointer (null when har reports it
        // empty) and idi of the other array to idh, then returns self.
        idh(self, GetArrayBegin(self), GetArrayElementPtr(otherArray), idi(otherArray));
        ResizableRecord* result = self;
        return result;
    }

    internal static unsafe PooledRecord* AssignRef(PooledRecord* self, PooledRecord* source)
    {
        // Same order as AssignBufferFrom but for pooled records: evu gets the source header, evv
        // gets self's current header, then the pointer is copied so both share one block.
        evu(GetRefBufferHeader(source));
        evv(eyv(self));
        *(long*)self = *(long*)source;
        PooledRecord* result = self;
        return result;
    }

    internal static unsafe PooledRecord* CreateRef(PooledRecord* self)
    {
        *(long*)self = evx(evw());
        // The header 16 bytes before the freshly stored pointer from evx(evw()) is passed to evu,
        // the same call AssignRef makes on a buffer it begins to share.
        evu(eyv(self));
        return self;
    }

    internal static unsafe OdDbFcf* GetFcf(FcfRef* self)
    {
        // Returns the stored OdDbFcf pointer unchanged, null included.
        OdDbFcf* result = *(OdDbFcf**)self;
        return result;
    }

    internal static unsafe FcfRef* AttachRxObject(FcfRef* self, OdRxObjectPtr* pObject)
    {
        // Clears the slot, then gti stores the object that elv extracts from pObject.
        elq((OdBaseObjectPtr*)self);
        gti(self, elv(pObject));
        return self;
    }

    internal static unsafe NativeIndexHandle* AttachRxObjectHandle(NativeIndexHandle* self, OdRxObjectPtr* pObject)
    {
        // Same clear-then-set order as AttachRxObject, with gwd as the setter.
        elq((OdBaseObjectPtr*)self);
        gwd(self, elv(pObject));
        return self;
    }

    internal static unsafe ShaderCursor* AssignMemoryStream(ShaderCursor* self, OdMemoryStream* pObject)
    {
        // Delegates the store of the memory stream to idm and returns self.
        idm(self, pObject);
        ShaderCursor* result = self;
        return result;
    }

    internal static unsafe ShaderCursor* AssignMemoryStreamFrom(ShaderCursor* self, ShaderCursor* pObject)
    {
        // Reads the other cursor's stream pointer and stores it through idm, so both cursors end
        // up referring to the same stream object.
        idm(self, GetMemoryStream(pObject));
        ShaderCursor* result = self;
        return result;
    }

    internal static unsafe ShaderCursor* ClearMemoryStreamRef(ShaderCursor* self)
    {
        // One-argument elq only, so the slot is cleared and nothing new is stored.
        elq((OdBaseObjectPtr*)self);
        return self;
    }

    internal static unsafe OdHatchPatternManager* GetHatchPatternManager(ShaderToken* self)
    {
        OdHatchPatternManager* result = *(OdHatchPatternManager**)self;
        return result;
    }

    /// <summary>
    /// Reads the same first field as GetHatchPatternManager; both return the raw pointer.
    /// </summary>
    internal static unsafe OdHatchPatternManager* GetHatchPatternManagerHandle(ShaderToken* self)
    {
        OdHatchPatternManager* result = *(OdHatchPatternManager**)self;
        return result;
    }

    internal static unsafe ShaderToken* AssignHatchManager(ShaderToken* self, ShaderToken* pObject)
    {
        // Takes the other token's raw manager pointer and stores it through idq, so both tokens
        // refer to the same manager.
        idq(self, GetHatchManagerRaw(pObject));
        ShaderToken* result = self;
        return result;
    }

    internal static unsafe void ReleaseHatchManager(ShaderToken* self)
    {
        idp(self);
    }

    internal static unsafe ShaderToken* AttachHatchManager(ShaderToken* self, OdHatchPatternManager* pObject)
    {
        // Stores pObject with two-argument elq, then runs idr on self, matching
        // AttachColladaImport's order.
        elq((OdBaseObjectPtr*)self, (OdRxObject*)pObject);
        idr(self);
        return self;
    }

    internal static unsafe ShaderToken* ClearHatchManagerRef(ShaderToken* self)
    {
        // Clears the manager slot without storing a replacement.
        elq((OdBaseObjectPtr*)self);
        return self;
    }

    internal static unsafe OdDb3dSolid* GetSolid(SolidRef* self)
    {
        OdDb3dSolid* result = *(OdDb3dSolid**)self;
        return result;
    }

    internal static unsafe SolidRef* AttachSolid(SolidRef* self, OdRxObjectPtr* pObject)
    {
        // Clears the slot, then guv stores the object elv extracts from pObject.
        elq((OdBaseObjectPtr*)self);
        guv(self, elv(pObject));
        return self;
    }

    internal static unsafe OdGsModule* GetGsModule(ShaderDescriptor* self)
    {
        OdGsModule* result = *(OdGsModule**)self;
        return result;
    }

    internal static unsafe void ReleaseGsModule(ShaderDescriptor* self)
    {
        idt(self);
    }

    internal static unsafe ShaderDescriptor* AttachGsModule(ShaderDescriptor* self, OdBaseObjectPtr* pObject)
    {
        // Clears first, then idu stores the object elr extracts from pObject.
        elq((OdBaseObjectPtr*)self);
        idu(self, elr(pObject));
        return self;
    }

    internal static unsafe void ReleaseGsView(ShaderHeader* self)
    {
        idv(self);
    }

    internal static unsafe ShaderHeader* ResetGsView(ShaderHeader* self)
    {
        // One-argument elq clears the view slot; ReleaseGsView instead delegates to idv.
        elq((OdBaseObjectPtr*)self);
        return self;
    }

    internal static unsafe OdDbEntity* GetDbEntity(NativeBlobHandle* self)
    {
        OdDbEntity* result = *(OdDbEntity**)self;
        return result;
    }

    internal static unsafe NativeNodeHandle* SetDatabase(NativeNodeHandle* self, OdDbDatabase* pObject)
    {
        // Routes through SetDbObject, which runs fby on self before idy stores the new object.
        SetDbObject(self, (OdRxObject*)pObject);
        NativeNodeHandle* result = self;
        return result;
    }

    internal static unsafe NativeNodeHandle* SetDatabaseFromBase(NativeNodeHandle* self, OdBaseObjectPtr* pObject)
    {
        // Extracts the object with elr and stores it through SetDbObject.
        SetDbObject(self, elr(pObject));
        NativeNodeHandle* result = self;
        return result;
    }

    internal static unsafe NativeNodeHandle* SetDatabaseFrom(NativeNodeHandle* self, NativeNodeHandle* pObject)
    {
        // Reads the database pointer held by the other handle and stores it into self, so both
        // handles refer to the same database.
        SetDbObject(self, (OdRxObject*)GetDbDatabase(pObject));
        NativeNodeHandle* result = self;
        return result;
    }

    internal static unsafe NativeNodeHandle* ResetDatabaseRef(NativeNodeHandle* self)
    {
        // Clears the database slot and returns self.
        elq((OdBaseObjectPtr*)self);
        return self;
    }

    internal static unsafe OdStreamBuf* GetStreamBuf(NativeItemHandle* self)
    {
        OdStreamBuf* result = *(OdStreamBuf**)self;
        return result;
    }

    internal static unsafe OdStreamBuf* GetStreamBuffer(NativeItemHandle* self)
    {
        // Same read as GetStreamBuf and GetStreamBufRaw; all three return the stored pointer
        // unchanged.
        OdStreamBuf* result = *(OdStreamBuf**)self;
        return result;
    }

    internal static unsafe NativeItemHandle* SetStreamBuf(NativeItemHandle* self, OdStreamBuf* pObject)
    {
        // Delegates the store to iea and returns self.
        iea(self, pObject);
        NativeItemHandle* result = self;
        return result;
    }

    internal static unsafe NativeItemHandle* SetStreamBufFrom(NativeItemHandle* self, NativeItemHandle* pObject)
    {
        // Copies the other handle's raw stream pointer into self through iea, so both hold the
        // same stream object.
        iea(self, GetStreamBufRaw(pObject));
        NativeItemHandle* result = self;
        return result;
    }

    internal static unsafe NativeItemHandle* ResetStreamBuf(NativeItemHandle* self)
    {
        elq((OdBaseObjectPtr*)self);
        return self;
    }

    internal static unsafe OdRxModule* GetRxModule(TaskNode* self)
    {
        OdRxModule* result = *(OdRxModule**)self;
        return result;
    }

    internal static unsafe TaskNode* AttachRxModule(TaskNode* self, OdRxModule* pObject)
    {
        // Two-argument elq stores pObject, then ieb runs on self.
        elq((OdBaseObjectPtr*)self, (OdRxObject*)pObject);
        ieb(self);
        return self;
    }

    internal static unsafe TaskNode* AttachRxModuleWithMod(TaskNode* self, OdRxModule* pObject, OdRxObjMod mode)
    {
        // Stores through two-argument elq and, unlike AttachRxModule, does not call ieb.
        elq((OdBaseObjectPtr*)self, (OdRxObject*)pObject);
        return self;
    }

    internal static unsafe TaskDescriptor* AssignRxDictionary(TaskDescriptor* self, TaskDescriptor* pObject)
    {
        // Reads the other descriptor's dictionary pointer and stores it through ied.
        ied(self, GetRxDictionary(pObject));
        TaskDescriptor* result = self;
        return result;
    }

    internal static unsafe TaskDescriptor* ResetRxDictionary(TaskDescriptor* self)
    {
        elq((OdBaseObjectPtr*)self);
        return self;
    }

    internal static unsafe void ReleaseBufferRef(TableRecord.Buffer* self)
    {
        // Reinterprets the buffer header as an OdRefCounter and passes it to lbk.
        lbk((OdRefCounter*)self);
    }

    internal static unsafe void ReleaseStringBuffer(TokenRecord.Buffer* self)
    {
        lbk((OdRefCounter*)self);
    }

    internal static unsafe TokenRecord.Buffer* GetStringBufferHeader(TokenRecord* self)
    {
        // The record holds a pointer to its character data and the header starts 16 bytes earlier:
        // data at 0x2010 gives a header at 0x2000.
        TokenRecord.Buffer* result = (TokenRecord.Buffer*)(*(long*)self - 16L);
        return result;
    }

    internal static unsafe sbyte* GetStringChars(TokenRecord* self)
    {
        long value;
        // ieh is checked first; when it yields 0 the stored pointer is not returned and callers
        // get null.
        if (ieh(self) != 0u)
        {
            value = *(long*)self;
        }
        else
        {
            value = 0L;
        }

        sbyte* result = (sbyte*)value;
        return result;
    }

    internal static unsafe OdPsPlotStyleTable* GetPlotStyleTable(NativeDataHandle* self)
    {
        OdPsPlotStyleTable* result = *(OdPsPlotStyleTable**)self;
        return result;
    }

    internal static unsafe OdDgSummaryInformation* GetSummaryInfo(PathDescriptor* self)
    {
        // Returns the stored summary pointer unchanged.
        OdDgSummaryInformation* result = *(OdDgSummaryInformation**)self;
        return result;
    }

    internal static unsafe OdDgDatabase* GetDgDatabase(NativeEntityHandle* self)
    {
        OdDgDatabase* result = *(OdDgDatabase**)self;
        return result;
    }

    /// <summary>
    /// Same read as GetDgDatabase.
    /// </summary>
    internal static unsafe OdDgDatabase* GetDgDatabaseHandle(NativeEntityHandle* self)
    {
        OdDgDatabase* result = *(OdDgDatabase**)self;
        return result;
    }

    internal static unsafe TableRecord.Buffer* GetBufferHeader(TableRecord* self)
    {
        // Header lies 16 bytes before the data pointer; GetBufferHeaderAlt computes the identical
        // address.
        TableRecord.Buffer* result = (TableRecord.Buffer*)(*(long*)self - 16L);
        return result;
    }

    internal static unsafe TableRecord.Buffer* GetBufferHeaderAlt(TableRecord* self)
    {
        TableRecord.Buffer* result = (TableRecord.Buffer*)(*(long*)self - 16L);
        return result;
    }

    internal static unsafe OdRxObjectPtr* GetArrayElementPtr(ResizableRecord* self)
    {
        OdRxObjectPtr* result;
        // har returning true gives null; otherwise the pointer comes from GetRxObjectPtrOrNull,
        // which can still be null when gff reports 0.
        if (!har(self))
        {
            result = GetRxObjectPtrOrNull(self);
        }
        else
        {
            result = null;
        }

        return result;
    }

    internal static unsafe OdRxObjectPtr* GetArrayBegin(ResizableRecord* self)
    {
        // Delegates to opj with no emptiness check, unlike GetArrayElementPtr.
        OdRxObjectPtr* result = opj(self);
        return result;
    }

    internal static unsafe PooledRecord.Buffer* GetRefBufferHeader(PooledRecord* self)
    {
        // Same 16-byte header offset as the table and token buffers.
        PooledRecord.Buffer* result = (PooledRecord.Buffer*)(*(long*)self - 16L);
        return result;
    }

    internal static unsafe OdMemoryStream* GetMemoryStream(ShaderCursor* self)
    {
        OdMemoryStream* result = *(OdMemoryStream**)self;
        return result;
    }

    internal static unsafe OdHatchPatternManager* GetHatchManagerRaw(ShaderToken* self)
    {
        OdHatchPatternManager* result = *(OdHatchPatternManager**)self;
        return result;
    }

    internal static unsafe void CopyDouble(double* pElement, double* value)
    {
        // Copies exactly 8 bytes, the size of a double, from value to pElement; memmove tolerates
        // overlapping source and destination.
        memmove((void*)pElement, (void*)IdentityDoublePtr(value), 8ul);
    }

    internal static unsafe OdDbDatabase* GetDbDatabase(NativeNodeHandle* self)
    {
        OdDbDatabase* result = *(OdDbDatabase**)self;
        return result;
    }

    internal static unsafe void SetDbObject(NativeNodeHandle* self, OdRxObject* pObject)
    {
        // fby runs on self before idy stores the new object, so the previous state is handled
        // before replacement.
        fby(self);
        idy(self, pObject);
    }

    internal static unsafe byte* GetBytePtr(IteratorRecord* self)
    {
        long value;
        // euy yielding 0 gives null instead of the stored byte pointer.
        if (euy(self) != 0u)
        {
            value = *(long*)self;
        }
        else
        {
            value = 0L;
        }

        byte* result = (byte*)value;
        return result;
    }

    internal static unsafe OdStreamBuf* GetStreamBufRaw(NativeItemHandle* self)
    {
        OdStreamBuf* result = *(OdStreamBuf**)self;
        return result;
    }

    internal static unsafe OdRxDictionary* GetRxDictionary(TaskDescriptor* self)
    {
        OdRxDictionary* result = *(OdRxDictionary**)self;
        // Returns the stored dictionary pointer unchanged.
        return result;
    }

    internal static unsafe void ReleaseCharBuffer(sbyte* buffer, uint size)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBufferShared(TableRecord* self)
    {
        int value;
        // Views the header as an OdRefCounter; only a value above 1 from lbj counts as shared, so
        // 0 or 1 returns false.
        if (lbj((OdRefCounter*)GetBufferHeaderAlt(self)) > 1)
        {
            value = 1;
        }
        else
        {
            value = 0;
        }

        bool result = value != 0;
        return result;
    }

    internal static unsafe DwfPageData* GetPageDataOrNull(TableRecord* self)
    {
        DwfPageData* result;
        // An empty buffer, as judged by IsBufferEmpty, returns null without detaching.
        if (!IsBufferEmpty(self))
        {
            // The detach runs before the pointer is read, so the returned pointer reflects
            // whatever buffer self holds after ieo.
            DetachBufferIfShared(self);
            result = GetPageDataPtr(self);
        }
        else
        {
            result = null;
        }

        return result;
    }

    internal static unsafe void InitPageData(DwfPageData* pElement, DwfPageData* value)
    {
        // Calls @new with the 136-byte size and pElement, then passes the result and value to hpm;
        // value goes through an identity helper, so this does the same work as AssignPageData.
        hpm((DwfPageData*)@new(136uL, (void*)pElement), IdentityPageDataPtrArg(value));
    }

    internal static unsafe void AssignPageData(DwfPageData* pElement, DwfPageData* value)
    {
        // Same as InitPageData, but value is passed straight to hpm.
        hpm((DwfPageData*)@new(136uL, (void*)pElement), value);
    }

    internal static unsafe OdRxObjectPtr* GetRxObjectPtrOrNull(ResizableRecord* self)
    {
        long value;
        // gff yielding 0 gives null; otherwise the stored pointer is returned.
        if (gff(self) != 0u)
        {
            value = *(long*)self;
        }
        else
        {
            value = 0L;
        }

        OdRxObjectPtr* result = (OdRxObjectPtr*)value;
        return result;
    }

    internal static unsafe OdRxObjectPtr* GetRxObjectPtrAdvance(ResizableRecord* self)
    {
        OdRxObjectPtr* result;
        if (!har(self))
        {
            // gqp runs before the raw pointer is read, so the result reflects self after gqp; har
            // returning true skips both and gives null.
            gqp(self);
            result = GetRxObjectPtrRaw(self);
        }
        else
        {
            result = null;
        }

        return result;
    }

    internal static unsafe OdRxObjectPtr* GetRxObjectPtrValue(ResizableRecord* self)
    {
        // Identical to GetArrayElementPtr.
        OdRxObjectPtr* result = GetArrayElementPtr(self);
        return result;
    }

    internal static unsafe TokenRecord.Buffer* GetStringHeader(TokenRecord* self)
    {
        // Same 16-byte offset as GetStringBufferHeader.
        TokenRecord.Buffer* result = (TokenRecord.Buffer*)(*(long*)self - 16L);
        return result;
    }

    internal static unsafe DwfPageData* GetPageDataPtr(TableRecord* self)
    {
        long value;
        // idf is the same count AddPageAndGetIndex uses; when it is 0 the data pointer is not
        // returned and the result is null.
        if (idf(self) != 0u)
        {
            value = *(long*)self;
        }
        else
        {
            value = 0L;
        }

        DwfPageData* result = (DwfPageData*)value;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBufferEmpty(TableRecord* self)
    {
        int value;
        // ifh yielding 0 marks the buffer as empty.
        if (ifh(self) == 0u)
        {
            value = 1;
        }
        else
        {
            value = 0;
        }

        bool result = value != 0;
        return result;
    }

    internal static unsafe void DetachBufferIfShared(TableRecord* self)
    {
        if (IsBufferShared(self))
        {
            // ieo runs only when the header reports more than one holder; it receives iel(self)
            // and the flags false, false, true, and an unshared buffer is left as is.
            ieo(self, iel(self), false, false, true);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DefaultFlag()
    {
        // Always returns false.
        bool result = false;
        return result;
    }

    internal static unsafe void DeletePageData(DwfPageData* pObject)
    {
        // Passing flags 0 makes FreePageData run hpn but skip freeing the 136-byte block; setting
        // pObject to null changes only the local parameter.
        FreePageData(pObject, 0u);
        pObject = null;
    }

    internal static unsafe OdRxObjectPtr* GetRxObjectPtrRaw(ResizableRecord* self)
    {
        long value;
        // Same guard as GetRxObjectPtrOrNull: gff yielding 0 gives null.
        if (gff(self) != 0u)
        {
            value = *(long*)self;
        }
        else
        {
            value = 0L;
        }

        OdRxObjectPtr* result = (OdRxObjectPtr*)value;
        return result;
    }

    internal static unsafe void DeleteRxObjectPtr(OdRxObjectPtr* pElement)
    {
        // Passes 8 and pElement to @new and hands the resulting pointer to elt.
        elt((OdRxObjectPtr*)@new(8uL, (void*)pElement));
    }

    internal static unsafe void* FreePageData(DwfPageData* self, uint flags)
    {
        hpn(self);
        // Bit 0 of flags decides whether the 136-byte block is also freed: flags 1 runs hpn then
        // delete, flags 0 runs only hpn; self is returned either way.
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 136uL);
        }

        void* result = (void*)self;
        return result;
    }

    internal static unsafe double* IdentityDoublePtr(double* _Val)
    {
        // Returns its argument unchanged, as do the three identity helpers below.
        double* result = _Val;
        return result;
    }

    internal static unsafe double* IdentityDoublePtrArg(double* _Arg)
    {
        double* result = _Arg;
        return result;
    }

    internal static unsafe DwfPageData* IdentityPageDataPtr(DwfPageData* _Val)
    {
        DwfPageData* result = _Val;
        return result;
    }

    internal static unsafe DwfPageData* IdentityPageDataPtrArg(DwfPageData* _Arg)
    {
        DwfPageData* result = _Arg;
        return result;
    }

    internal static unsafe void CopyPageData(TableRecord* self, DwfPageData* dest, DwfPageData* source, uint len)
    {
        // Delegates to ift with dest, source and len; self is not read.
        ift(dest, source, len);
    }

    internal static unsafe void FreeMemory(void* p)
    {
        odrxFree(p);
    }

    internal static unsafe void ReleaseRxVariant(VariantRef* self)
    {
        // Passes the record, viewed as an OdRxVariant, to ify.
        ify((OdRxVariant*)self);
    }

    internal static unsafe void FreeMemoryAlt(void* p)
    {
        odrxFree(p);
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, CrtTypes.__clr_placement_new_t tag)
    {
        // Returns _Where unchanged; size and tag are not read.
        void* result = _Where;
        return result;
    }

    internal static unsafe void delete(void* pointer, void* where, CrtTypes.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void ReleaseBstr(_bstr_t* self)
    {
        // Forwards to ReleaseBstrData, which clears the data pointer after releasing it.
        ReleaseBstrData(self);
    }

    internal static unsafe char* GetBstrChars(_bstr_t* self)
    {
        long value;
        if (*(long*)self != 0L)
        {
            // The first field of the _bstr_t is a Data_t pointer; when it is non-zero, that
            // Data_t's first field is read as the character pointer, otherwise null is returned.
            value = *(long*)CastBstrDataChars(*(_bstr_t.Data_t**)self);
        }
        else
        {
            value = 0L;
        }

        char* result = (char*)value;
        return result;
    }

    internal static unsafe void ReleaseBstrData(_bstr_t* self)
    {
        if (*(long*)self != 0L)
        {
            // Zeroing after igp makes a second call do nothing, because the non-zero check then
            // fails.
            igp(*(long*)self);
            *(long*)self = 0L;
        }
    }

    internal static unsafe void* FreeBstrDataBlock(_bstr_t.Data_t* self, uint flags)
    {
        // Bit 0 of flags controls whether the block itself is deleted after igu runs on it; self
        // is returned in both cases.
        ReleaseBstrDataRef(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }

        void* result = (void*)self;
        return result;
    }

    internal static unsafe char** CastBstrDataChars(_bstr_t.Data_t* self)
    {
        char** result = (char**)self;
        return result;
    }

    internal static unsafe void* AllocateBstrBlock(ulong sz)
    {
        // Delegates the allocation of sz bytes to @new.
        void* result = @new(sz);
        return result;
    }

    internal static unsafe void ReleaseBstrDataRef(_bstr_t.Data_t* self)
    {
        igu(self);
    }

    internal static unsafe int CompareOdStrings(OdString* self, OdString* otherString)
    {
        // Compares self against the value elg extracts from the other string and returns eli's int
        // result.
        int result = eli(self, elg(otherString));
        return result;
    }

    internal static unsafe OdRxObjectPtr* AttachRxObjectFrom(OdRxObjectPtr* self, OdBaseObjectPtr* pSource)
    {
        // Stores the object from elr through two-argument elq, then runs elw on self.
        elq((OdBaseObjectPtr*)self, elr(pSource));
        elw(self);
        return self;
    }

    internal static unsafe OdDbHandle* ResetDbHandle(OdDbHandle* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe OdDbHandle* SetDbHandleValue(OdDbHandle* self, ulong value)
    {
        *(long*)self = (long)value;
        return self;
    }

    internal static unsafe OdDbHandle* SetDbHandleFromString(OdDbHandle* self, OdString* value)
    {
        // Converts the string with elh and passes the result to miu to set the handle.
        miu(self, elh(value));
        return self;
    }

    internal static unsafe OdDbObjectId* SetObjectIdStub(OdDbObjectId* self, OdDbStub* objectId)
    {
        *(OdDbStub**)self = objectId;
        OdDbObjectId* result = self;
        return result;
    }

    internal static unsafe OdCmTransparency* ResetTransparency(OdCmTransparency* self)
    {
        // Writes kByLayer into the top byte through SetTransparencyMethod, which also clears any
        // alpha held in the low bits.
        SetTransparencyMethod(self, OdCmTransparency.transparencyMethod.kByLayer);
        return self;
    }

    internal static unsafe OdCmTransparency* SetTransparencyAlpha(OdCmTransparency* self, byte alpha)
    {
        // Delegates the packing to SetTransparencyValue and returns self.
        SetTransparencyValue(self, alpha);
        return self;
    }

    /// <summary>
    /// Packs alpha into the low byte and sets the top byte to 2, since 33554432 equals 2 &lt;&lt;
    /// 24; alpha 128 gives 0x02000080, and all other bits are cleared.
    /// </summary>
    internal static unsafe void SetTransparencyValue(OdCmTransparency* self, byte alpha)
    {
        *(int*)self = alpha | 33554432;
    }

    /// <summary>
    /// Writes the method into bits 24 to 31 and clears the rest: method value 1 gives 0x01000000.
    /// </summary>
    internal static unsafe void SetTransparencyMethod(OdCmTransparency* self, OdCmTransparency.transparencyMethod method)
    {
        *(int*)self = (int)method << 24;
    }

    internal static unsafe void FreeMemoryBlock(void* p)
    {
        odrxFree(p);
    }

    internal static unsafe void ReleaseFlatMemStream(OdFlatMemStream* self)
    {
        // Each step casts to the next base view and forwards, ending in lou on the OdRxObject
        // view.
        ReleaseFlatMemStreamBase((FlatMemStreamBase*)self);
    }

    internal static unsafe void ReleaseFlatMemStreamBase(FlatMemStreamBase* self)
    {
        ReleaseFlatMemStreamInner((FlatMemStreamCore*)self);
    }

    internal static unsafe void ReleaseFlatMemStreamInner(FlatMemStreamCore* self)
    {
        ReleaseStreamBufBase((OdStreamBuf*)self);
    }

    internal static unsafe void ReleaseStreamBufBase(OdStreamBuf* self)
    {
        lou((OdRxObject*)self);
    }

    internal static double getEllipseSpecialAngle(SaveDrawingContext context, double sa, double majorlen, double minorlen)
    {
        double y, x;
        GlobalsInterRop globals = null;
        // If Globals() returns null, the getEllipsePointOnAngle call below throws
        // NullReferenceException.
        globals = context.Globals();

        // fix angle to avoid the underfloading or super floating errors
        sa = FixAngle(sa, 0.000001);

        // calculate x value(on angle) before caling sin,cos due they are inccruate
        x = globals.getEllipsePointOnAngle(sa, majorlen, minorlen).x;
        // calculate y value based on pithagoras theory

        y = Math.Sqrt(majorlen * majorlen - x * x);

        // Ellipse is defined clockwise, so fix the angle
        if (sa > 3.1415926535898)
        {
            // Angles past about π are moved to the lower half: with majorlen 5, x 3 and sa 4, y is
            // 4 and becomes -4.
            y = y * -1.0;
        }

        // Atan2 gives a value in (-π, π]; the example yields atan2(-4, 3) ≈ -0.927. y depends only
        // on majorlen and x, so if |x| exceeds majorlen, Sqrt gives NaN and so does the result.
        double angle = Math.Atan2(y, x);
        return angle;
    }

    /* Check if the curve has fill image */

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsvdCurveHatchFillImage(vdCurve curve)
    {
        bool isImage;
        IvdHatchFigure hatchFigure = null;
        // The as cast yields null both for a null curve and for a curve that is not an
        // IvdHatchFigure, so both return false.
        hatchFigure = curve as IvdHatchFigure;
        if (hatchFigure == null)
        {
            isImage = false;
        }
        else if (hatchFigure.HatchProperties == null)
        {
            isImage = false;
        }
        else
        {
            // Only VdFillModeImage counts; every other fill mode returns false.
            VdConstFill fillMode = hatchFigure.HatchProperties.FillMode;
            if (fillMode == VdConstFill.VdFillModeImage)
            {
                isImage = true;
            }
            else
            {
                isImage = false;
            }
        }

        return isImage;
    }

    internal static unsafe HandleSlot* ResetHandleRef(HandleSlot* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe OdRxClass* GetRxClass()
    {
        // Returns the static dfj; GetOleFrameClass returns the same field without reading self.
        OdRxClass* result = dfj;
        return result;
    }

    internal static unsafe OdRxClass* GetOleFrameClass(VdDbOle2Frame* self)
    {
        OdRxClass* result = dfj;
        return result;
    }

    internal static unsafe OdRxObject* GetOleFrameProtocol(VdDbOle2Frame* self, OdRxClass* protocolClass)
    {
        // Delegates the protocol query to iwl with the frame and class.
        OdRxObject* result = iwl(self, protocolClass);
        return result;
    }

    internal static unsafe void ReleaseOle2Frame(OdDbOle2Frame* self)
    {
        // Casts down the frame hierarchy step by step and ends in man on the OdDbObject view.
        ReleaseOleFrame((OdDbOleFrame*)self);
    }

    internal static unsafe void ReleaseOleFrame(OdDbOleFrame* self)
    {
        ReleaseFrame((OdDbFrame*)self);
    }

    internal static unsafe void ReleaseFrame(OdDbFrame* self)
    {
        ReleaseEntity((OdDbEntity*)self);
    }

    internal static unsafe void ReleaseEntity(OdDbEntity* self)
    {
        man((OdDbObject*)self);
    }

    internal static unsafe OdResult ReadOle2FrameDwg(VdDbOle2Frame* self, OdDbDwgFiler* pFiler)
    {
        // Reads the frame from a DWG filer through mhn and returns its OdResult unchanged.
        OdResult readResult = mhn((OdDbOle2Frame*)self, pFiler);
        OdResult result = readResult;
        return result;
    }

    internal static unsafe OdResult ReadOle2FrameDxf(VdDbOle2Frame* self, OdDbDxfFiler* pFiler)
    {
        // DXF counterpart of ReadOle2FrameDwg, using mhp.
        OdResult readResult = mhp((OdDbOle2Frame*)self, pFiler);
        OdResult result = readResult;
        return result;
    }

    internal static unsafe void ReleaseFlatMem(FlatMemStreamHolder* self)
    {
        // Forwards to ReleaseFlatMemStream, which walks down to lou.
        ReleaseFlatMemStream((OdFlatMemStream*)self);
    }

    internal static unsafe void ReleaseStdVb(NativeBlock16N* self)
    {
        // Forwards to ReleaseVf, which passes the head node and iqa(self) to iws.
        ReleaseVf((NativeBlock16B*)self);
    }

    internal static unsafe void ReleasePlane(OdGePlane* self)
    {
        // Casts through planar entity and surface views and ends in mev on the OdGeEntity3d view.
        ReleasePlanarEnt((OdGePlanarEnt*)self);
    }

    internal static unsafe void ReleasePlanarEnt(OdGePlanarEnt* self)
    {
        ReleaseGeSurface((OdGeSurface*)self);
    }

    internal static unsafe void ReleaseGeSurface(OdGeSurface* self)
    {
        mev((OdGeEntity3d*)self);
    }

    internal static unsafe void ReleaseVc(ValueCell* self)
    {
        // Passes the header that ips locates for self to ipp.
        ipp(ips(self));
    }

    internal static unsafe ValueCell* ConstructVc(ValueCell* self)
    {
        *(long*)self = ipr(ipq());
        // Same construct pattern as CreateBuffer: the value from ipr(ipq()) is stored first, then
        // its header located by ips goes to ipo.
        ipo(ips(self));
        return self;
    }

    internal static unsafe uint AddVcItem(ValueCell* self, NativeBlock16P* value)
    {
        ipu(self, value);
        // ipt is read after ipu, so if it reports 5 after the add, 4 is returned.
        uint result = ipt(self) - 1u;
        return result;
    }

    internal static unsafe uint AddMLSegment(PaddedRecord* self, OdMLSegment* value)
    {
        ipv(self, value);
        // Same add-then-index pattern, using ipv and gzx.
        uint result = gzx(self) - 1u;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsVeEqual(NativeBlock8A* self, NativeBlock8A* _Right)
    {
        int value;
        // The result inverts ipw: true when ipw returns false.
        if (!ipw(self, _Right))
        {
            value = 1;
        }
        else
        {
            value = 0;
        }

        bool result = value != 0;
        return result;
    }

    internal static unsafe NativeBlock8C* InsertVgAt(NativeBlock16B* self, NativeBlock8C* target, int* _Keyval)
    {
        // iph fills target from the position iwq finds for the key and the head node from ipz;
        // target is returned.
        iph(target, iwq(self, _Keyval), ipz(self));
        NativeBlock8C* result = target;
        return result;
    }

    internal static unsafe NativeBlock8C* InsertVgHead(NativeBlock16B* self, NativeBlock8C* target)
    {
        NativeBlock16J* head = ipz(self);
        // Passes the first eight bytes of the head node, along with the head itself, to iph.
        iph(target, *(long*)head, head);
        NativeBlock8C* result = target;
        return result;
    }

    internal static unsafe void ReleaseVf(NativeBlock16B* self)
    {
        NativeBlock16J* head = ipz(self);
        // Passes the head node and iqa(self) to iws.
        iws(head, iqa(self));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsComNull(PersistStorageRef* self, int @null)
    {
        if (@null != 0)
        {
            // The COM error is raised before the slot is read, whenever @null is nonzero.
            _com_issue_error(-2147467261);
        }

        int value;
        // Returns true when the stored interface pointer is non-zero.
        if (*(long*)self != 0L)
        {
            value = 1;
        }
        else
        {
            value = 0;
        }

        bool result = value != 0;
        return result;
    }

    internal static unsafe IPersistStorage** ReleaseIPersistStorage(PersistStorageRef* self)
    {
        // The slot is zeroed after iqc, so it reads as empty afterwards; its own address is
        // returned typed as IPersistStorage**, so a caller can write a new interface pointer into
        // it.
        iqc(self);
        *(long*)self = 0L;
        IPersistStorage** result = (IPersistStorage**)self;
        return result;
    }

    internal static unsafe IPersistStorage* GetIPersistStorage(PersistStorageRef* self)
    {
        IPersistStorage* result = *(IPersistStorage**)self;
        return result;
    }

    internal static unsafe void ReleaseVh(PersistStorageRef* self)
    {
        // Unlike ReleaseIPersistStorage, this calls iqc but leaves the pointer in the slot.
        iqc(self);
    }

    internal static unsafe PersistStorageRef* InitVh(PersistStorageRef* self, int @null)
    {
        *(long*)self = 0L;
        // The slot is zeroed before the @null check, so it is zero even when the COM error is
        // raised.
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }

        PersistStorageRef* result = self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOwNull(DataObjectRef* self, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }

        int value;
        // Opposite polarity to IsComNull: true when the stored pointer is zero.
        if (*(long*)self == 0L)
        {
            value = 1;
        }
        else
        {
            value = 0;
        }

        bool result = value != 0;
        return result;
    }

    internal static unsafe DataObjectRef* AssignDataObject(DataObjectRef* self, IDataObject* pInterface)
    {
        *(long*)self = (long)pInterface;
        // The raw interface pointer is stored first, then iqd runs on the slot holding it.
        iqd(self);
        return self;
    }

    internal static unsafe NativePageHandle* MoveAssignPg(NativePageHandle* self, NativePageHandle* source)
    {
        *(long*)self = *(long*)source;
        *(long*)source = gpe(gpd());
        // After self takes source's pointer, source gets a new value from gpe(gpd()) and its
        // header goes to gpb.
        gpb(gqe(source));
        return self;
    }

    [SpecialName]
    internal static unsafe NativePageHandle* CopyAssignPg(NativePageHandle* self, NativePageHandle* source)
    {
        *(long*)self = *(long*)source;
        // After the copy, self and source hold the same pointer, and gpb receives that shared
        // header through self.
        gpb(gqe(self));
        return self;
    }

    internal static unsafe uint SetCurveValue(NativePageHandle* self, OdGeCurve2d** value)
    {
        // Delegates to iqe and returns its uint result.
        uint result = iqe(self, value);
        return result;
    }

    internal static unsafe OdGeCurve2d** GetCurveRange(NativePageHandle* self)
    {
        // Passes hah(self) minus one to iqf: with hah 4, index 3 is requested.
        OdGeCurve2d** result = iqf(self, hah(self) - 1u);
        return result;
    }

    internal static unsafe OdGeCurve2d** GetCurveBegin(NativePageHandle* self)
    {
        // Delegates to iqg with no count check.
        OdGeCurve2d** result = iqg(self);
        return result;
    }

    internal static unsafe uint SetColorValue(ColorArray* self, OdCmColor* value)
    {
        // Delegates to iqi and returns its uint result.
        uint result = iqi(self, value);
        return result;
    }

    internal static unsafe OdCmColor* GetColorValue(ColorArray* self)
    {
        // gqd runs on the array before iqh reads the color pointer.
        gqd(self);
        OdCmColor* result = iqh(self);
        return result;
    }

    internal static unsafe void ReleaseVi(ValueList* self)
    {
        // Passes the header that iqk locates to ipl.
        ipl(iqk(self));
    }

    internal static unsafe ValueList* ConstructVi(ValueList* self)
    {
        *(long*)self = ipn(ipm());
        // Same construct pattern as ConstructVc: the value from ipn(ipm()) is stored, then its
        // header goes to ipk.
        ipk(iqk(self));
        return self;
    }

    internal static unsafe OdDbSubDMesh* GetSubDMesh(FrameHeader* self)
    {
        // Returns the stored mesh pointer unchanged.
        OdDbSubDMesh* result = *(OdDbSubDMesh**)self;
        return result;
    }

    internal static unsafe FrameHeader* AttachSubDMesh(FrameHeader* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then gqy stores the object elv extracts.
        gqy(self, elv(pObject));
        return self;
    }

    internal static unsafe OdDbHatch* GetHatch(NativeMeshHandle* self)
    {
        OdDbHatch* result = *(OdDbHatch**)self;
        return result;
    }

    internal static unsafe NativeMeshHandle* AttachHatch(NativeMeshHandle* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then gsz stores the extracted hatch.
        gsz(self, elv(pObject));
        return self;
    }

    internal static unsafe uint SetEntityColor(EntityColorArray* self, OdCmEntityColor* value)
    {
        // Delegates to iqu and returns its uint result.
        uint result = iqu(self, value);
        return result;
    }

    internal static unsafe uint SetIntValue(QuadRecord* self, int* value)
    {
        // Delegates to iqv and returns its uint result.
        uint result = iqv(self, value);
        return result;
    }

    internal static unsafe ObjectRefA* AttachPj(ObjectRefA* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then gqr stores the extracted object.
        gqr(self, elv(pObject));
        return self;
    }

    internal static unsafe OdDbUnderlayDefinition* GetUnderlayDefinition(FrameRecord* self)
    {
        OdDbUnderlayDefinition* result = *(OdDbUnderlayDefinition**)self;
        return result;
    }

    internal static unsafe void ReleasePk(FrameRecord* self)
    {
        // Delegates to iqw.
        iqw(self);
    }

    internal static unsafe FrameRecord* AttachUnderlayDefinition(FrameRecord* self, OdBaseObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then iqx stores the object elr extracts from pObject.
        iqx(self, elr(pObject));
        return self;
    }

    internal static unsafe ObjectRefB* AttachPl(ObjectRefB* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then gqt stores the extracted object.
        gqt(self, elv(pObject));
        return self;
    }

    internal static unsafe OdDbUnderlayReference* GetUnderlayReference(FrameHandle* self)
    {
        OdDbUnderlayReference* result = *(OdDbUnderlayReference**)self;
        return result;
    }

    internal static unsafe OdDbUnderlayReference* GetUnderlayReferenceAlt(FrameHandle* self)
    {
        // Same read as GetUnderlayReference.
        OdDbUnderlayReference* result = *(OdDbUnderlayReference**)self;
        return result;
    }

    internal static unsafe void ReleasePm(FrameHandle* self)
    {
        // Delegates to iqy.
        iqy(self);
    }

    internal static unsafe FrameHandle* AttachUnderlayReference(FrameHandle* self, OdBaseObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then iqz stores the object elr extracts.
        iqz(self, elr(pObject));
        return self;
    }

    internal static unsafe OdDbDatabaseSummaryInfo* GetDatabaseSummaryInfo(SummaryInfoRef* self)
    {
        OdDbDatabaseSummaryInfo* result = *(OdDbDatabaseSummaryInfo**)self;
        return result;
    }

    internal static unsafe OdDbHelix* GetHelix(ScanRecordHelix* self)
    {
        OdDbHelix* result = *(OdDbHelix**)self;
        return result;
    }

    internal static unsafe ScanRecordHelix* AttachHelix(ScanRecordHelix* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then grc stores the extracted helix.
        grc(self, elv(pObject));
        return self;
    }

    internal static unsafe OdDbSpatialFilter* GetSpatialFilter(ScanRecord* self)
    {
        OdDbSpatialFilter* result = *(OdDbSpatialFilter**)self;
        return result;
    }

    internal static unsafe ScanRecord* AttachSpatialFilter(ScanRecord* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then grt stores the extracted filter.
        grt(self, elv(pObject));
        return self;
    }

    internal static unsafe OdLyLayerGroup* GetLayerGroup(ShaderContext* self)
    {
        OdLyLayerGroup* result = *(OdLyLayerGroup**)self;
        return result;
    }

    internal static unsafe ShaderContext* AttachLayerGroup(ShaderContext* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then exr stores the extracted group.
        exr(self, elv(pObject));
        return self;
    }

    internal static unsafe OdLyLayerFilter* GetLayerFilter(NativeContextHandle* self)
    {
        OdLyLayerFilter* result = *(OdLyLayerFilter**)self;
        return result;
    }

    internal static unsafe NativeContextHandle* AttachLayerFilter(NativeContextHandle* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then irb stores the extracted filter.
        irb(self, elv(pObject));
        return self;
    }

    internal static unsafe OdDbWipeout* GetWipeout(LayoutCursor* self)
    {
        OdDbWipeout* result = *(OdDbWipeout**)self;
        return result;
    }

    internal static unsafe LayoutCursor* AttachWipeout(LayoutCursor* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then grg stores the extracted object.
        grg(self, elv(pObject));
        return self;
    }

    internal static unsafe OdDbMline* GetMline(MlineRef* self)
    {
        OdDbMline* result = *(OdDbMline**)self;
        return result;
    }

    internal static unsafe MlineRef* AttachMline(MlineRef* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then gsr stores the extracted object.
        gsr(self, elv(pObject));
        return self;
    }

    internal static unsafe ScanNode* AttachQf(ScanNode* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then grz stores the extracted object.
        grz(self, elv(pObject));
        return self;
    }

    internal static unsafe ObjectRefC* AttachQh(ObjectRefC* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then gsd stores the extracted object.
        gsd(self, elv(pObject));
        return self;
    }

    internal static unsafe ObjectRefD* AttachQy(ObjectRefD* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then gtq stores the extracted object.
        gtq(self, elv(pObject));
        return self;
    }

    internal static unsafe ObjectRefE* AttachRd(ObjectRefE* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then gty stores the extracted object.
        gty(self, elv(pObject));
        return self;
    }

    internal static unsafe ObjectRefF* AttachRf(ObjectRefF* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then guc stores the extracted object.
        guc(self, elv(pObject));
        return self;
    }

    internal static unsafe OdDbDimension* GetDimension(NativeMemoryHandle* self)
    {
        OdDbDimension* result = *(OdDbDimension**)self;
        return result;
    }

    internal static unsafe NativeMemoryHandle* SetDimension(NativeMemoryHandle* self, OdBaseObjectPtr* pObject)
    {
        // Unlike the Attach helpers, this calls irc with the object elr extracts without clearing
        // the slot first.
        irc(self, elr(pObject));
        NativeMemoryHandle* result = self;
        return result;
    }

    internal static unsafe NativeMemoryHandle* ResetDimension(NativeMemoryHandle* self)
    {
        // Clears the dimension slot and returns self.
        elq((OdBaseObjectPtr*)self);
        return self;
    }

    internal static unsafe OdDb3dPolyline* Get3dPolyline(Polyline3dRef* self)
    {
        OdDb3dPolyline* result = *(OdDb3dPolyline**)self;
        return result;
    }

    internal static unsafe Polyline3dRef* Attach3dPolyline(Polyline3dRef* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then gua stores the extracted polyline.
        gua(self, elv(pObject));
        return self;
    }

    internal static unsafe OdDbSpline* GetSpline(ScanHandle* self)
    {
        OdDbSpline* result = *(OdDbSpline**)self;
        return result;
    }

    internal static unsafe ScanHandle* AttachSpline(ScanHandle* self, OdRxObjectPtr* pObject)
    {
        elq((OdBaseObjectPtr*)self);
        // Clears the slot, then grr stores the extracted spline.
        grr(self, elv(pObject));
        return self;
    }

    internal static unsafe OdDbFaceRecord* GetFaceRecord(FaceRecordRef* self)
    {
        // Returns the stored face record pointer unchanged.
        OdDbFaceRecord* result = *(OdDbFaceRecord**)self;
        return result;
    }
}
