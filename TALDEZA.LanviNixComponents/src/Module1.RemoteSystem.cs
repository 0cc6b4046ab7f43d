/*
 * Thin helpers over raw native memory that give typed views and iterator handling for node-based
 * containers. Most methods either reinterpret a pointer as another struct type without copying, or
 * write or read a single 8-byte node address in the first slot of an iterator struct. Those that
 * write the slot return it so calls can chain. Value accessors dereference that stored address and
 * add a fixed offset of 8 or 16 bytes. Allocation helpers multiply a count by a fixed element
 * size, saturate to ulong.MaxValue past the overflow point, and split requests between hfl and
 * @new at 4096 bytes, while release helpers pass fixed block sizes to delete. A few managed
 * helpers compare objects and convert values with a zero fallback; every method is static and
 * touches no fields.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1 {
  /// <summary>
  /// Writes the result of img for the key into the first 8 bytes of the caller's iterator slot and
  /// returns that same slot, so the return value and the passed buffer are interchangeable.
  /// </summary>
  internal static std.qa* RemoteSystemMakeIterator(std.adu* _This, std.qa* Unreferenced, std.gv* _Keyval) {
    *(long*) Unreferenced = (long) img(_This, _Keyval);
    return Unreferenced;
  }

  /// <summary>
  /// Copies the first 8 bytes of _This into the slot, so the resulting iterator holds whatever
  /// pointer _This starts with.
  /// </summary>
  internal static std.qa* RemoteSystemMakeIterator(std.adu* _This, std.qa* Unreferenced) {
    *(long*) Unreferenced = *(long*) _This;
    return Unreferenced;
  }

  /// <summary>
  /// A pure reinterpret cast: the returned pointer is the same address under another struct type,
  /// so both views share the same memory.
  /// </summary>
  internal static std.pw* RemoteSystemAsPatternStruct(std.rr* _Val) => (std.pw*) _Val;

  /// <summary>
  /// Same pattern as the std.adu overload, with imi supplying the pointer stored in the 8-byte
  /// slot.
  /// </summary>
  internal static std.rp* RemoteSystemMakeIterator(std.lb* _This, std.rp* Unreferenced, std.gv* _Keyval) {
    *(long*) Unreferenced = (long) imi(_This, _Keyval);
    return Unreferenced;
  }

  internal static std.adf* RemoteSystemAsPatternStruct(std.zt* _Val) => (std.adf*) _Val;

  /// <summary>
  /// Returns storage for _Count elements of 80 bytes each, or null when _Count is zero.
  /// </summary>
  internal static std.vo* RemoteSystemAllocateVectorStorageAtAtLeastSize(
    std.adf* _Al,
    ulong _Count) {
    // For huge counts the product can wrap around, so the next check replaces it.
    ulong num1 = _Count * 80UL;
    // 230584300921369395 is ulong.MaxValue / 80 rounded down, the largest count whose product
    // still fits. Any larger count makes the size ulong.MaxValue instead of a small wrapped value.
    // For example, 3 elements give 240 bytes.
    if (230584300921369395UL < _Count)
      num1 = ulong.MaxValue;
    void* num2;
    // Requests of 4096 bytes or more go through hfl and smaller non-zero ones through @new; a zero
    // size skips allocation and yields null. The 240 bytes above take the @new path, while 60
    // elements (4800 bytes) take hfl.
    if (num1 >= 4096UL)
      num2 = hfl(num1);
    else
      num2 = num1 != 0UL ? @new(num1) : null;
    return (std.vo*) num2;
  }

  internal static std.pw* RemoteSystemAsPatternStruct(std.aee* _Val) => (std.pw*) _Val;

  /// <summary>
  /// Only the node pointer is stored; _Plist is not written anywhere, so the iterator is just the
  /// 8-byte node address.
  /// </summary>
  internal static std.qa* RemoteSystemSetPointerIteratorProxy(
    std.qa* Unreferenced,
    std.adv* _Pnode,
    std.aef* _Plist) {
    *(long*) Unreferenced = (long) _Pnode;
    return Unreferenced;
  }

  internal static std.aef* RemoteSystemBindIteratorToProxy(std.adt* _This) => (std.aef*) _This;

  internal static std.gv* RemoteSystemAssertIteratorIsNonNull(std.adu* _This, std.qb* _Val) => (std.gv*) _Val;

  internal static std.pw* RemoteSystemAsPatternStruct(std.ze* _Val) => (std.pw*) _Val;

  internal static std.gv* RemoteSystemAssertIteratorIsNonNull(std.lb* _This, std.rq* _Val) => (std.gv*) _Val;

  internal static std.ael* RemoteSystemAsMutable(std.aee* _This) => (std.ael*) _This;

  internal static std.aef* RemoteSystemBindIteratorToMutableProxy(std.ael* _This) => (std.aef*) _This;

  internal static std.fx* RemoteSystemSetPointerIteratorProxy(
    std.fx* Unreferenced,
    std.adv* _Pnode,
    std.aef* _Plist) {
    *(long*) Unreferenced = (long) _Pnode;
    return Unreferenced;
  }

  internal static std.aep* RemoteSystemSetPointerIteratorProxy(
    std.aep* Unreferenced,
    std.adv* _Pnode,
    std.aef* _Plist) {
    *(long*) Unreferenced = (long) _Pnode;
    return Unreferenced;
  }

  /// <summary>
  /// Forwards both pointers to ieg; the first argument is not read.
  /// </summary>
  internal static void RemoteSystemDestroyAt(
    std.aoc* Unreferenced,
    device_lib.external_control_def_t* _Ptr,
    device_lib.external_control_def_t* _ValPtr) {
    ieg(_Ptr, _ValPtr);
  }

  internal static std.aes* RemoteSystemMakeIterator(std.aes* _Unwrapped, std.gv* _This_arg) {
    *(long*) _Unwrapped = (long) _This_arg;
    return _Unwrapped;
  }

  internal static control_lib.alias_spec_t* RemoteSystemUnwrapUnchecked(
    control_lib.alias_spec_t* _Val) {
    return _Val;
  }

  /// <summary>
  /// Copies the 8-byte value at _ValPtr into _Ptr; nothing is released here.
  /// </summary>
  internal static void RemoteSystemDestroyAt(
    std.ys* Unreferenced,
    control_lib.operative_spec_t** _Ptr,
    control_lib.operative_spec_t** _ValPtr) {
    *(long*) _Ptr = *(long*) _ValPtr;
  }

  internal static void RemoteSystemDestroyAt(
    std.yt* Unreferenced,
    device_lib.control_t* _Ptr,
    device_lib.control_t* _ValPtr) {
    hjt(_Ptr, _ValPtr);
  }

  internal static void RemoteSystemDestroyAt(
    std.so* Unreferenced,
    std.gv* _Ptr,
    std.gv* _ValPtr) {
    lkn(_Ptr, _ValPtr);
  }

  internal static std.vo** RemoteSystemUnwrapUnchecked(std.vo** _Val) => _Val;

  internal static void RemoteSystemDestroyAt(
    std.adf* Unreferenced,
    std.vo** _Ptr,
    std.vo** _ValPtr) {
    *(long*) _Ptr = *(long*) _ValPtr;
  }

  internal static std.aef* RemoteSystemUnwrapUnchecked(std.aef* _Val) => _Val;

  internal static std.gv* RemoteSystemUnwrapUnchecked(std.qb* _Val) => (std.gv*) _Val;

  internal static std.gv* RemoteSystemUnwrapUnchecked(std.rq* _Val) => (std.gv*) _Val;

  internal static std.aef* RemoteSystemBindIteratorToMutableProxy(std.adt* _This) => (std.aef*) _This;

  /// <summary>
  /// Returns true only when hoj gives a negative result for _Left against _Right, so equal keys
  /// compare as not less. The U1 marshaling makes the returned bool one byte wide.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool RemoteSystemLess(std.adu* _This, std.gv* _Left, std.gv* _Right) => hoj(_Left, _Right) < 0;

  internal static std.ww* RemoteSystemAsTreeStorage(std.rr* _Val) => (std.ww*) _Val;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool RemoteSystemLess(std.lb* _This, std.gv* _Left, std.gv* _Right) => hoj(_Left, _Right) < 0;

  internal static std.ael* RemoteSystemAsMutableList(std.aee* _This) => (std.ael*) _This;

  internal static std.aef* RemoteSystemBindIteratorToListProxy(std.ael* _This) => (std.aef*) _This;

  internal static std.pw* RemoteSystemAsPatternStruct(std.adt* _This) => (std.pw*) _This;

  internal static std.zf* RemoteSystemAsMutable(std.ze* _Val) => (std.zf*) _Val;

  internal static std.ww* RemoteSystemAsPatternStruct(std.zf* _This) => (std.ww*) _This;

  internal static std.pw* RemoteSystemAsTreeBase(std.rr* _This) => (std.pw*) _This;

  internal static std.pw* RemoteSystemAsListBase(std.aee* _This) => (std.pw*) _This;

  internal static std.pw* RemoteSystemAsContainerBase(std.ze* _This) => (std.pw*) _This;

  /// <summary>
  /// Writes R0 as the pointer held by _This_arg and returns the same slot.
  /// </summary>
  internal static std.aes* RemoteSystemCopyArgument(std.aes* _This_arg, std.gv* R0) {
    *(long*) _This_arg = (long) R0;
    return _This_arg;
  }

  internal static std.aes* RemoteSystemAssertValidNodePointer(std.aes* _Arg) => _Arg;

  internal static std.rp* RemoteSystemAssertValidNodePointer(std.rp* _Arg) => _Arg;

  internal static std.rp* RemoteSystemAssertIteratorIsNonNull(std.rp* _Arg) => _Arg;

  internal static std.qa* RemoteSystemAssertIteratorIsNonNull(std.qa* _Arg) => _Arg;

  internal static std.qa* RemoteSystemAssertValidNodePointer(std.qa* _Arg) => _Arg;

  internal static std.vo** RemoteSystemAssertValidNodePointer(std.vo** _Arg) => _Arg;

  /// <summary>
  /// inn runs on the slot viewed as std.aep, and the same pointer is returned typed as std.fx.
  /// </summary>
  internal static std.fx* RemoteSystemInitializeProxyIteratorStructForMove(
    std.fx* _This) {
    inn((std.aep*) _This);
    return _This;
  }

  internal static std.fx* RemoteSystemInitializeProxyIteratorStructForCopy(
    std.fx* _This) {
    ino((std.aep*) _This);
    return _This;
  }

  /// <summary>
  /// Zeroing the 8-byte slot is what marks the iterator as holding no node.
  /// </summary>
  internal static std.fx* RemoteSystemSetIteratorProxyToNull(std.fx* _This) {
    *(long*) _This = 0L;
    return _This;
  }

  /// <summary>
  /// Reads the 8-byte address stored at _This and adds 16 bytes, so the result points 16 bytes into
  /// the pointed-to object, not into _This itself. Example: if _This holds 0x2000, the result is
  /// 0x2010.
  /// </summary>
  internal static std.adv** RemoteSystemGetNodePointerForwardReferenceFromList(
    std.aef* _This)
  {
    return (std.adv**) (*(long*) _This + 16L);
  }

  internal static std.afm* RemoteSystemAsRebindableAllocator(std.adt* _This) => (std.afm*) _This;

  /// <summary>
  /// Frees Unreferenced through the 160-byte node deallocator; the allocator view of _This is
  /// passed along but not read there.
  /// </summary>
  internal static void RemoteSystemInvokeDefaultDestroyForValueType(
    std.adt* _This,
    std.adv* Unreferenced)
  {
    RemoteSystemDeallocateNodeForListAndValue((std.afm*) _This, Unreferenced);
  }

  /// <summary>
  /// Unlike the std.fx overload, which only zeroes the slot, this one resets it through ins.
  /// </summary>
  internal static std.el* RemoteSystemSetIteratorProxyToNull(std.el* _This) {
    ins((std.aae*) _This);
    return _This;
  }

  internal static std.el* RemoteSystemSetSetIteratorProxyToNull(std.el* _This) {
    *(long*) _This = 0L;
    return _This;
  }

  /// <summary>
  /// Forwards to iit with _This reinterpreted as std.zg.
  /// </summary>
  internal static void RemoteSystemAssignNodeForTree(
    std.rr* _This,
    std.wx* _Pnode_value)
  {
    iit((std.zg*) _This, _Pnode_value);
  }

  internal static std.afm* RemoteSystemAsRebindableAllocator(std.ael* _This) => (std.afm*) _This;

  internal static std.aep* RemoteSystemSetIteratorProxyToNull(std.aep* _This) {
    *(long*) _This = 0L;
    return _This;
  }

  /// <summary>
  /// Returns the address held in the first 8 bytes of _This, with no offset. The nearby 8- and
  /// 16-byte accessors offset from that same address.
  /// </summary>
  internal static std.adv** RemoteSystemGetListHeadReference(
    std.aef* _This)
  {
    return (std.adv**) (*(long*) _This);
  }

  /// <summary>
  /// Uses the same sizing scheme as the 80-byte vector allocator, with 160 bytes per node.
  /// </summary>
  internal static std.adv* RemoteSystemAllocateNodeForListAndValue(
    std.afm* _This,
    ulong _Count) {
    ulong num1 = _Count * 160UL;
    // 115292150460684697 is ulong.MaxValue / 160 rounded down and equals the MaxNodeCount and
    // MaxAllocationCount limits below, so counts within those limits never saturate. Example: 30
    // nodes need 4800 bytes and go to hfl, while one node is 160 bytes and goes to @new.
    if (115292150460684697UL < _Count)
      num1 = ulong.MaxValue;
    void* num2;
    if (num1 >= 4096UL)
      num2 = hfl(num1);
    else
      num2 = num1 != 0UL ? @new(num1) : null;
    return (std.adv*) num2;
  }

  internal static std.aae* RemoteSystemSetIteratorProxyToNull(std.aae* _This) {
    *(long*) _This = 0L;
    return _This;
  }

  internal static std.aes* RemoteSystemMakeIterator(
    std.aes* _Unwrapped,
    std._Exact_args_t Unreferenced,
    std.gv* _This_arg) {
    *(long*) _Unwrapped = (long) _This_arg;
    return _Unwrapped;
  }

  internal static std.rq* RemoteSystemAsPatternStruct(std.rq* _Val) => _Val;

  internal static std.qb* RemoteSystemAsPatternStruct(std.qb* _Val) => _Val;

  /// <summary>
  /// The size passed to delete is the single-node size of 160 bytes, the same per-element size that
  /// RemoteSystemAllocateNodeForListAndValue multiplies by.
  /// </summary>
  internal static void RemoteSystemDeallocateNodeForListAndValue(
    std.afm* _Al,
    std.adv* _Ptr) {
    delete(_Ptr, 160UL);
  }

  internal static std.adv** RemoteSystemAsPatternStruct(std.adv** _Val) => _Val;

  internal static void RemoteSystemDestroyAt(
    std.afm* Unreferenced,
    std.adv** _Ptr,
    std.adv** _ValPtr) {
    *(long*) _Ptr = *(long*) _ValPtr;
  }

  /// <summary>
  /// Returns a byte count, not an element count. Counts above the limit saturate to ulong.MaxValue;
  /// otherwise each counts 160 bytes, so 2 gives 320.
  /// </summary>
  internal static ulong RemoteSystemMaxAllocationCount(ulong _Count) => _Count > 115292150460684697UL ? ulong.MaxValue : _Count * 160UL;

  internal static std.qa* RemoteSystemInitializeProxyIteratorStructForCopy(std.qa* _This) {
    inn((std.aep*) _This);
    return _This;
  }

  /// <summary>
  /// Same as the forward-reference accessor, but 8 bytes into the pointed-to object instead of 16.
  /// </summary>
  internal static std.adv** RemoteSystemGetNodePointerReferenceFromList(std.aef* _This) => (std.adv**) (*(long*) _This + 8L);

  /// <summary>
  /// The returned limit equals the overflow threshold of the 160-byte allocator; _This is not read.
  /// </summary>
  internal static ulong RemoteSystemMaxNodeCount(std.adu* _This) => 115292150460684697UL;

  internal static std.rp* RemoteSystemInitializeProxyIteratorStructForCopy(std.rp* _This) {
    ins((std.aae*) _This);
    return _This;
  }

  /// <summary>
  /// Returns a fixed limit that differs from the std.adu overload; _This is not read.
  /// </summary>
  internal static ulong RemoteSystemMaxNodeCount(std.lb* _This) => 192153584101141162UL;

  internal static ulong RemoteSystemMaxNodeCount(std.afm* A) => 115292150460684697UL;

  internal static std.afm* RemoteSystemGetNodeAllocator(std.adt* _This) => (std.afm*) _This;

  internal static ulong RemoteSystemMaxNodeCount(std.zg* _This) => 192153584101141162UL;

  internal static std.zg* RemoteSystemAsMutable(std.rr* _This) => (std.zg*) _This;

  internal static std.afm* RemoteSystemGetListNodeAllocator(std.ael* _This) => (std.afm*) _This;

  internal static std.zg* RemoteSystemAsRebindableAllocator(std.zf* _This) => (std.zg*) _This;

  /// <summary>
  /// Stores _Arg as the 8-byte pointer of _This; no end-node check happens here.
  /// </summary>
  internal static std.afv* RemoteSystemAssertNodeIsNotEnd(std.afv* _This, std.gv* _Arg) {
    *(long*) _This = (long) _Arg;
    return _This;
  }

  /// <summary>
  /// Returns _Node unchanged; _This and the third argument are not read.
  /// </summary>
  internal static std.wx* RemoteSystemGetSharedLinksReferenceFromEndNodePointer(
    std.lb* _This,
    std.wx* _Node,
    std.rq* Unreferenced)
  {
    return _Node;
  }

  internal static std.adv* RemoteSystemGetSharedLinksReferenceFromValuedNodePointer(
    std.adu* _This,
    std.adv* _Node,
    std.qb* Unreferenced)
  {
    return _Node;
  }

  internal static void RemoteSystemCheckForwardPointers(std.afm* Unreferenced, std.adv** _Ptr) {
  }

  internal static std.adv** RemoteSystemAssertValidValueTreePointer(std.adv** _Arg) => _Arg;

  internal static std.aes* RemoteSystemAssertValidValuedNodePointer(std.aes* _Arg) => _Arg;

  /// <summary>
  /// Reads and returns the pointer stored in the tuple's first 8 bytes.
  /// </summary>
  internal static std.gv* RemoteSystemAssertIteratorIsNonNull(std.aes* _Tuple) => (std.gv*) (*(long*) _Tuple);

  /// <summary>
  /// Reads the first 4 bytes of the graphic record as an int and casts them to the enum, so the
  /// type tag has to sit at offset 0.
  /// </summary>
  internal static device_lib.graphic_type_e RemoteSystemAsPatternStruct(device_lib.graphic_t* _Val) => (device_lib.graphic_type_e) (*(int*) _Val);

  /// <summary>
  /// Two iterators differ exactly when their stored 8-byte node pointers differ; nothing else is
  /// compared.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool RemoteSystemNotEqual(std.aoo* _This, std.aoo* _Right) => *(long*) _This != *(long*) _Right;

  /// <summary>
  /// Like the list accessors, dereferences the stored node address and offsets 16 bytes to reach
  /// the plugin_info_t value.
  /// </summary>
  internal static device_lib.plugin_info_t* RemoteSystemAssertIteratorIsNonEnd(
    std.aop* _This)
  {
    return (device_lib.plugin_info_t*) (*(long*) _This + 16L);
  }

  internal static std.aop* RemoteSystemInitializeNullIterator(std.aop* _This) {
    *(long*) _This = 0L;
    return _This;
  }

  internal static std.aop* RemoteSystemMakeIterator(std.aoq* _This, std.aop* _Unwrapped) {
    *(long*) _Unwrapped = *(long*) _This;
    return _Unwrapped;
  }

  internal static void RemoteSystemCopyNodeAndDecomposeList(std.aor* _This) => iri(_This);

  /// <summary>
  /// Reinterprets _This as std.aox and frees the 320-byte block it points to.
  /// </summary>
  internal static void RemoteSystemTemporarilyNullOutObjectPointer(std.aot* _This) => RemoteSystemBreakLinkAndDecomposeList((std.aox*) _This);

  /// <summary>
  /// Same as the previous method, but through std.aoy, which frees a 56-byte block.
  /// </summary>
  internal static void RemoteSystemDeallocateObjectContainer(std.aou* _This) => RemoteSystemBreakLinkAndDecomposeList((std.aoy*) _This);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool RemoteSystemEqual(std.aoo* _This, std.aoo* _Right) => *(long*) _This == *(long*) _Right;

  internal static device_lib.plugin_info_t* RemoteSystemAssertIterPtrInRange(std.aoo* _This) => (device_lib.plugin_info_t*) (*(long*) _This + 16L);

  internal static std.aoo* RemoteSystemInitializePointerIteratorLinkToNull(std.aoo* _This) {
    *(long*) _This = 0L;
    return _This;
  }

  /// <summary>
  /// Stores _Pnode as the iterator's address; _Plist is not read.
  /// </summary>
  internal static std.aop* RemoteSystemMakeInfoIterator(
    std.aop* _This,
    std.aov* _Pnode,
    std.aow* _Plist)
  {
    *(long*) _This = (long) _Pnode;
    return _This;
  }

  internal static std.aov** RemoteSystemGetRootNodePtrReferenceFromRoot(
    std.aox* _This)
  {
    return (std.aov**) _This;
  }

  internal static std.aow* RemoteSystemGetAllocatorFromRoot(std.aox* _This) => (std.aow*) _This;

  /// <summary>
  /// Frees the object whose address is held at _This, with size 320. _This still holds that address
  /// afterward.
  /// </summary>
  internal static void RemoteSystemBreakLinkAndDecomposeList(std.aox* _This) {
    delete(*(void**) _This, 320UL);
  }

  internal static void RemoteSystemBreakLinkAndCollapseList(std.aoq* _This) => irt(_This);

  /// <summary>
  /// The 56-byte counterpart of the std.aox overload.
  /// </summary>
  internal static void RemoteSystemBreakLinkAndDecomposeList(std.aoy* _This) {
    delete(*(void**) _This, 56UL);
  }

  internal static void RemoteSystemBreakLinkAndNullOutList(std.aos* _This) => ish(_This);

  /// <summary>
  /// Only the first float of the map is set, to zero; the hash and key-equality arguments are
  /// ignored.
  /// </summary>
  internal static std.aoz* RemoteSystemConstructMap(std.aoz* _This, std.sz _Hasharg, std.aof _Keyeqarg) {
    *(float*) _This = 0f;
    return _This;
  }

  internal static std.apa* RemoteSystemInitializeMapFromCopy(std.apa* _This) => _This;

  internal static std.aow* RemoteSystemGetAllocatorFromTree(std.apb* _This) => (std.aow*) _This;

  internal static std.apc* RemoteSystemNullOutMapReadStream(std.apc* _This) {
    *(long*) _This = 0L;
    return _This;
  }

  internal static std.aoo* RemoteSystemMakeIterator(std.aoo* _This, std.aov* _Pnode, std.aow* _Plist) {
    *(long*) _This = (long) _Pnode;
    return _This;
  }

  /// <summary>
  /// Frees _Pnode with the same 320-byte size used by the std.aox release above.
  /// </summary>
  internal static void RemoteSystemDefaultDestroy(std.aox* _This, std.aov* _Pnode) {
    delete(_Pnode, 320UL);
  }

  internal static std.aoh** RemoteSystemGetIteratorPtrReferenceFromNonConstRandomAccessProxy(
    std.apd* _This)
  {
    return (std.aoh**) _This;
  }

  internal static std.ape* RemoteSystemGetAllocatorNonConstFromRandomAccessProxy(
    std.apd* _This)
  {
    return (std.ape*) _This;
  }

  internal static void RemoteSystemSetIter(std.apd* _This) {
  }

  internal static void RemoteSystemAssignVectorFromRange(std.aor* _This, std.aoh* _First, std.aoh* _Last) {
  }

  /// <summary>
  /// Reads the first 8 bytes of _This as the result with no offset, unlike the 16-byte value
  /// accessors.
  /// </summary>
  internal static std.aok* RemoteSystemMakeReferenceValueIterator(std.aoe* _This) => (std.aok*) (*(long*) _This);

  internal static std.apf** RemoteSystemAsNodePointerReference(std.aoy* _This) => (std.apf**) _This;

  /// <summary>
  /// The 56-byte counterpart of the std.aox DefaultDestroy.
  /// </summary>
  internal static void RemoteSystemDefaultDestroy(std.aoy* _This, std.apf* _Pnode) {
    delete(_Pnode, 56UL);
  }

  internal static float* RemoteSystemGetElementArrayRef(std.aom* _This) => (float*) _This;

  internal static std.apc* RemoteSystemAssignMapIterator(
    std.apc* _This,
    std.aov* _Pnode,
    std.aow* _Plist)
  {
    *(long*) _This = (long) _Pnode;
    return _This;
  }

  internal static std.aph* RemoteSystemAsRebindableAllocator(std.aox* _This) => (std.aph*) _This;

  internal static std.ape* RemoteSystemAsRebindableAllocator(std.api* _This) => (std.ape*) _This;

  internal static std.aoh** RemoteSystemGetIteratorPointerFromProxy(std.apd* _This) {
    return (std.aoh**) _This;
  }

  internal static std.apj* RemoteSystemAsRebindableRandomAccessProxy(
    std.apd* _This)
  {
    return (std.apj*) _This;
  }

  internal static std.apk* RemoteSystemAllocateCharNodes(std.aoy* _This) => (std.apk*) _This;

  internal static std.apl* RemoteSystemAllocateElementArrays(std.aoy* _This) => (std.apl*) _This;

  internal static float* RemoteSystemAsRebindableBase(std.aoz* _This) => (float*) _This;

  internal static std.aph* RemoteSystemAsRebindableAllocator(std.apb* _This) => (std.aph*) _This;

  internal static std.apj* RemoteSystemAsRebindableRandomAccessProxy(
    std.api* _This)
  {
    return (std.apj*) _This;
  }

  internal static std.apj* RemoteSystemAsConstRandomAccessProxy(std.apd* _This) => (std.apj*) _This;

  /// <summary>
  /// The value equals ulong.MaxValue / 8 rounded down, the overflow threshold of the 8-byte
  /// allocator RemoteSystemAllocateCharArrays.
  /// </summary>
  internal static ulong RemoteSystemMaxAllocationCountRandomIterators(std.aor* _This) => 2305843009213693951UL;

  internal static std.apk* RemoteSystemAllocateElementNodes(std.apm* _This) => (std.apk*) _This;

  internal static std.apl* RemoteSystemAllocateCharArrays(std.apm* _This) => (std.apl*) _This;

  /// <summary>
  /// Copies the 8-byte pointer at _This into _PDest.
  /// </summary>
  internal static std.aoh* RemoteSystemCopyPointer(std.aos* _This, std.aoh* _PDest) {
    *(long*) _PDest = *(long*) _This;
    return _PDest;
  }

  internal static std.apo* RemoteSystemAsRebindableBlock(std.apn* _This) => (std.apo*) _This;

  internal static float* RemoteSystemGetNodeRef(std.apo* _This) => (float*) _This;

  internal static std.apj* RemoteSystemAsConstRandomAccessProxy(
    std.api* _This)
  {
    return (std.apj*) _This;
  }

  internal static ulong RemoteSystemMaxAllocationCountRandomIterators(std.ape* Unref) => 2305843009213693951UL;

  internal static std.ape* RemoteSystemAsRebindableAllocator(std.apd* _This) {
    return (std.ape*) _This;
  }

  /// <summary>
  /// Passes the range, the destination and _This viewed as std.ape to iuw; RemoteSystemCtor makes
  /// the same call.
  /// </summary>
  internal static void RemoteSystemCopyArrayAppendNode(std.aor* _This, std.aoh* _First, std.aoh* _Last, std.aoh* _Dest) {
    iuw(_First, _Last, _Dest, (std.ape*) _This);
  }

  internal static std.aoh* RemoteSystemAllocateCharArrays(std.ape* _This, ulong _Count) {
    ulong num1 = _Count * 8UL;
    if (2305843009213693951UL < _Count)
      num1 = ulong.MaxValue;
    void* num2;
    if (num1 >= 4096UL)
      num2 = hfl(num1);
    else
      num2 = num1 != 0UL ? @new(num1) : null;
    return (std.aoh*) num2;
  }

  internal static std.aoh* RemoteSystemSetPointerIteratorProxy(std.aoh* _This, std.apf* _Pnode, std.apk* _Plist) {
    *(long*) _This = (long) _Pnode;
    return _This;
  }

  internal static std.ape* RemoteSystemGetAllocatorNonConstFromRandomAccessProxy(
    std.api* _This)
  {
    return (std.ape*) _This;
  }

  /// <summary>
  /// The std.de argument only selects this overload and is not read.
  /// </summary>
  internal static void RemoteSystemCtor(
    std.aor* _This,
    std.aoh* _First,
    std.aoh* _Last,
    std.aoh* _Dest,
    std.de Unreferenced)
  {
    iuw(_First, _Last, _Dest, (std.ape*) _This);
  }

  internal static std.aog* RemoteSystemSetPointerIteratorProxy(std.aog* _This, std.apf* _Pnode, std.apk* _Plist) {
    *(long*) _This = (long) _Pnode;
    return _This;
  }

  internal static std.aow* RemoteSystemGetAllocatorFromPointer(std.aow* _This) => _This;

  internal static std.ape* RemoteSystemInitializeAllocator(std.ape* _This, std.apa* _Arg) => _This;

  /// <summary>
  /// Only *_Val3 is used: its float is copied into the first 4 bytes of _This, and the other
  /// arguments are not read.
  /// </summary>
  internal static std.apn* RemoteSystemConstructWithAllocator(std.apn* _This, std._One_then_variadic_args_t Unreferenced, std.sz* _Val1, std._One_then_variadic_args_t* _Args, std.aof* _Val2, float* _Val3) {
    *(float*) _This = *_Val3;
    return _This;
  }

  /// <summary>
  /// 320 bytes matches the size used by the other std.aov releases.
  /// </summary>
  internal static void RemoteSystemDeallocateVariableArrayFromAlloc(
    std.aph* Unreferenced,
    std.aov* _Ptr) {
    delete(_Ptr, 320UL);
  }

  internal static void RemoteSystemDeallocateCharArrays(
    std.aoh* _First,
    std.aoh* _Last,
    std.ape* Unreferenced) {
  }

  internal static void RemoteSystemDeallocateElementArrays(std.apl* Unreferenced, std.apf* _Ptr) {
    delete(_Ptr, 56UL);
  }

  internal static device_lib.plugin_info_t* RemoteSystemUnwrapIter(
    device_lib.plugin_info_t* _Val)
  {
    return _Val;
  }

  /// <summary>
  /// Hands _Ptr to iqk; no memory is freed here.
  /// </summary>
  internal static void RemoteSystemDestroyAt(
    std.aph* Unreferenced,
    device_lib.plugin_info_t* _Ptr) {
    iqk(_Ptr);
  }

  internal static std.aok* RemoteSystemUnwrapIter(std.aok* _Val) => _Val;

  /// <summary>
  /// Subtracts the two addresses and shifts right by 3, which counts 8-byte entries. Example: first
  /// 0x1000 and last 0x1028 are 40 bytes apart, so the result is 5. If _Last lies before _First,
  /// the signed shift gives a negative count.
  /// </summary>
  internal static long RemoteSystemDistance(std.aoh** _First, std.aoh** _Last) => (long) *_Last - (long) *_First >> 3;

  /// <summary>
  /// Runs iqk on the object first, then frees its 304-byte block only when bit 0 of _Flags is set.
  /// Either way the original address is returned. Example: flags 0 keeps the memory, while flags 1
  /// or 3 release it.
  /// </summary>
  internal static void* RemoteSystemReleaseAndZero(
    device_lib.plugin_info_t* _Ptr,
    uint _Flags) {
    iqk(_Ptr);
    if (((int) _Flags & 1) != 0)
      delete(_Ptr, 304UL);
    return _Ptr;
  }

  internal static taldeza.lua.reflect_type_e* RemoteSystemAsPatternStruct(
    taldeza.lua.reflect_type_e* _Val)
  {
    return _Val;
  }

  internal static d.bi* RemoteSystemAsPatternStruct(d.bi* _Val) => _Val;

  internal static d.cr* RemoteSystemAsPatternStruct(d.cr* _Val) => _Val;

  internal static d.ap* RemoteSystemAsPatternStruct(d.ap* _Val) => _Val;

  internal static d.ay* RemoteSystemAsPatternStruct(d.ay* _Val) => _Val;

  internal static d.ar* RemoteSystemAsPatternStruct(d.ar* _Val) => _Val;

  internal static d.av* RemoteSystemAsPatternStruct(d.av* _Val) => _Val;

  internal static d.cq* RemoteSystemAsPatternStruct(d.cq* _Val) => _Val;

  internal static d.at* RemoteSystemAsPatternStruct(d.at* _Val) => _Val;

  internal static d.be* RemoteSystemAsPatternStruct(d.be* _Val) => _Val;

  internal static d.au* RemoteSystemAsPatternStruct(d.au* _Val) => _Val;

  internal static d.ax* RemoteSystemAsPatternStruct(d.ax* _Val) => _Val;

  internal static d.ao* RemoteSystemAsPatternStruct(d.ao* _Val) => _Val;

  internal static void RemoteSystemDestroyRange(std.aok** _First, std.aok** _Last) {
  }

  internal static std.aok* RemoteSystemUnwrapPointer(std.aok* _Ptr) => _Ptr;

  internal static std.sz* RemoteSystemAsPatternStruct(std.sz* _Val) => _Val;

  internal static std._One_then_variadic_args_t* RemoteSystemAsPatternStruct(std._One_then_variadic_args_t* _Val) => _Val;

  internal static std.aof* RemoteSystemAsPatternStruct(std.aof* _Val) => _Val;

  internal static float* RemoteSystemAsPatternStruct(float* _Val) => _Val;

  /// <summary>
  /// Copies the float at _Val2 into the first 4 bytes of _This; _Val1 is not read.
  /// </summary>
  internal static std.apo* RemoteSystemConstructInPlace(std.apo* _This, std._One_then_variadic_args_t Unreferenced, std.aof* _Val1, float* _Val2) {
    *(float*) _This = *(float*) _Val2;
    return _This;
  }

  internal static std.aov** RemoteSystemAsPatternStruct(std.aov** _Val) => _Val;

  internal static void RemoteSystemDestroyInPlace(std.aph* Unreferenced, std.aov** _Ptr) {
  }

  internal static void RemoteSystemDestroy(std.aoh* _First, std.aoh* _Last, std.ape* _Al, std.de Unreferenced) {
  }

  internal static std.ape* RemoteSystemAsPatternStruct(std.ape* _Val) => _Val;

  internal static std.apf** RemoteSystemAsPatternStruct(std.apf** _Val) => _Val;

  internal static void RemoteSystemDestroyInPlace(std.apl* Unreferenced, std.apf** _Ptr) {
  }

  internal static std.apa* RemoteSystemAsPatternStruct(std.apa* _Val) => _Val;

  internal static std.aoh* RemoteSystemUnwrapIter(std.aoh* _Ptr) => _Ptr;

  internal static std.aoh* RemoteSystemVerifyRange(std.aoh* _Src, long Unreferenced) => _Src;

  /// <summary>
  /// Writes _UIt as the new value of the iterator at _It.
  /// </summary>
  internal static void RemoteSystemCopyArrayDestIter(std.aoh** _It, std.aoh* _UIt) => *(long*) _It = (long) _UIt;

  internal static void RemoteSystemDeallocateValueNodes(std.apt* Unreferenced) {
  }

  /// <summary>
  /// Delegates to iwz with two zero arguments.
  /// </summary>
  internal static std.apf* RemoteSystemGetValueNodePointerReferenceFromRoot(
    std.aoy* _This)
  {
    return iwz(_This, 0L, 0L);
  }

  /// <summary>
  /// Both the value and key iterators offset 16 bytes from the stored node address, so for the same
  /// node they yield the same pointer.
  /// </summary>
  internal static std.aok* RemoteSystemMakeValueIterator(std.aoi* _This) => (std.aok*) (*(long*) _This + 16L);

  internal static std.aok* RemoteSystemMakeKeyIterator(std.aoj* _This) => (std.aok*) (*(long*) _This + 16L);

  internal static std.aoi* RemoteSystemSetPointerIteratorProxy(
    std.aoi* _This,
    std.apf* _Pnode,
    std.apk* _Plist)
  {
    *(long*) _This = (long) _Pnode;
    return _This;
  }

  internal static std.apf* RemoteSystemAllocateValueNodes(std.apl* _This, ulong _Count) {
    ulong num1 = _Count * 56UL;
    if (329406144173384850UL < _Count)
      num1 = ulong.MaxValue;
    void* num2;
    if (num1 >= 4096UL)
      num2 = hfl(num1);
    else
      num2 = num1 != 0UL ? @new(num1) : null;
    return (std.apf*) num2;
  }

  internal static std.aoj* RemoteSystemSetPointerIteratorProxy(
    std.aoj* _This,
    std.apf* _Pnode,
    std.apk* _Plist)
  {
    *(long*) _This = (long) _Pnode;
    return _This;
  }

  internal static std.aoh* RemoteSystemAssertValidWhenDereferencing(std.aoh* _Arg) => _Arg;

  internal static std.aok* RemoteSystemAssertValidWhenDereferencing(std.aok* _Arg) => _Arg;

  internal static void RemoteSystemDestroyAt(
    std.apl* Unreferenced,
    std.apf** _Ptr,
    std.apf** _ValPtr) {
    *(long*) _Ptr = *(long*) _ValPtr;
  }

  internal static std.apk* RemoteSystemUnwrapIter(std.apk* _Val) => _Val;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool RemoteSystemNotEqual(std.aog* _This, std.aog* _Right) => *(long*) _This != *(long*) _Right;

  internal static std.aok* RemoteSystemAssertIteratorIsNonEnd(std.aoh* _This) => (std.aok*) (*(long*) _This + 16L);

  internal static std.aoh* RemoteSystemInitializeNullIterator(std.aoh* _This) {
    *(long*) _This = 0L;
    return _This;
  }

  /// <summary>
  /// Keys are compared as 4-byte ints and _This is not read. For the same pair, KeysDiffer and
  /// KeysEqual always return opposite results.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool RemoteSystemKeysDiffer(std.aoz* _This, int* _Keyval1, int* _Keyval2) => *_Keyval1 != *_Keyval2;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool RemoteSystemEqual(std.aog* _This, std.aog* _Right) => *(long*) _This == *(long*) _Right;

  internal static std.aok* RemoteSystemAssertIterPtrInRange(std.aog* _This) => (std.aok*) (*(long*) _This + 16L);

  internal static std.aog* RemoteSystemInitializePointerIteratorLinkToNull(std.aog* _This) {
    *(long*) _This = 0L;
    return _This;
  }

  internal static ulong RemoteSystemMaxAllocationCount(std.aos* Unref) => 329406144173384850UL;

  internal static float RemoteSystemDereferenceLazyIterator(std.aom* _This) => *(float*) _This;

  internal static std.aof* RemoteSystemAsPatternStruct(std.aoz* _This) => (std.aof*) _This;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool RemoteSystemKeysEqual(std.aof* _This, int* _Left, int* _Right) => *_Left == *_Right;

  /// <summary>
  /// Computes the address of entry _Pos in an array of 8-byte entries whose base address is stored
  /// at _This. For example, base 0x3000 and position 4 give 0x3020.
  /// </summary>
  internal static std.aoh* RemoteSystemMakeIteratorInPlace(std.aor* _This, ulong _Pos) => (std.aoh*) ((long) (_Pos * 8UL) + *(long*) _This);

  internal static ulong RemoteSystemMaxNodeCount(std.apl* A) => 329406144173384850UL;

  internal static std.apk* RemoteSystemAllocateValueNodes(std.aoy* _This) => (std.apk*) _This;

  internal static std.apl* RemoteSystemAllocateValueArrays(std.aoy* _This) => (std.apl*) _This;

  internal static std.apo* RemoteSystemGetBlockFromPair(std.apn* _This) => (std.apo*) _This;

  internal static std.aof* RemoteSystemGetBackKeyCompare(std.apo* _This) => (std.aof*) _This;

  internal static float* RemoteSystemGetValueNodeRef(std.aom* _This) => (float*) _This;

  internal static std.sz* RemoteSystemGetBackDebugInfo(std.aoz* _This) => (std.sz*) _This;

  internal static std.apk* RemoteSystemAllocateValueNodes(std.apm* _This) => (std.apk*) _This;

  internal static std.apl* RemoteSystemAllocateValueArrays(std.apm* _This) => (std.apl*) _This;

  internal static std.sz* RemoteSystemGetBackDebugInfo(std.apn* _This) => (std.sz*) _This;

  internal static float* RemoteSystemGetValueNodeRef(std.aoz* _This) => (float*) _This;

  internal static float* RemoteSystemGetValueNodeRef(std.apo* _This) => (float*) _This;

  internal static std.aoh* RemoteSystemAssertValidWhenDereferencingAtEnd(std.aoh* _Ptr) => _Ptr;

  /// <summary>
  /// The key is read as the first 4 bytes of the value.
  /// </summary>
  internal static int* RemoteSystemGetKeyPointer(std.aok* _Val) => (int*) _Val;

  internal static std.aok* RemoteSystemAssertValidKey(std.aok* _Arg) => _Arg;

  /// <summary>
  /// Converts the incoming std.aoi value to std.aoj, passes it with _This and _Dest to izq, and
  /// returns _Dest.
  /// </summary>
  internal static std.aoi* RemoteSystemConstructExpandedNodeInPlace(
    std.aom* _This,
    std.aoi* _Dest,
    std.aoi Unreferenced)
  {
    std.aoj unreferenced = Unreferenced;
    izq(_This, _Dest, unreferenced);
    return _Dest;
  }

  internal static std.apl* RemoteSystemAsRebindableAllocator(std.apl* _This, std.apa* Unref) => _This;

  internal static std.aoh* RemoteSystemAssertValidBeforeCopy(std.aoh* _Arg) => _Arg;

  internal static std.aoh* RemoteSystemAssertValidAfterCopy(std.aoh* _Arg) => _Arg;

  internal static std.apf** RemoteSystemAssertValidValueTreePointer(std.apf** _Arg) => _Arg;

  internal static std.apk* RemoteSystemAssertValidValuedNodePointer(std.apk* _Arg) => _Arg;

  internal static std.aoh* RemoteSystemUnwrapIteratorAndCopyInPlace(
    std.aoi* _This,
    std.aoh* _Dest)
  {
    *(long*) _Dest = *(long*) _This;
    return _Dest;
  }

  internal static std.aoi* RemoteSystemAsRebindableIteratorGuard(std.aoi* _This) => _This;

  /// <summary>
  /// Stores the enum as a 4-byte int at offset 0, the same spot RemoteSystemGetPropertyType reads
  /// back.
  /// </summary>
  internal static taldeza.property_t* RemoteSystemSetPropertyType(taldeza.property_t* _This, taldeza.prop_type_e arg) {
    *(int*) _This = (int) arg;
    return _This;
  }

  internal static taldeza.prop_type_e RemoteSystemGetPropertyType(taldeza.property_t* _This) => (taldeza.prop_type_e) (*(int*) _This);

  /// <summary>
  /// The same reference, including both null, gives true; if exactly one is null the result is
  /// false. Otherwise x.Equals(y) decides, so two separately boxed ints of 5 are equal through
  /// Equals even though their references differ.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool RemoteSystemObjectsEqual(object x, object y) {
    if (object.ReferenceEquals(x, y))
      return true;
    if (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null))
      return x.Equals(y);
    return false;
  }

  internal static double RemoteSystemToDouble(object value) {
    try {
      return Convert.ToDouble(value);
    } catch (Exception) {
      return 0.0;
    }
  }

  /// <summary>
  /// Convert.ToInt32 rounds doubles to the nearest even integer, so 2.5 gives 2 and 3.5 gives 4.
  /// Values outside the int range throw OverflowException, which is caught and turned into 0 like
  /// any other failure.
  /// </summary>
  internal static int RemoteSystemToInt32(object value) {
    try {
      return Convert.ToInt32(value);
    } catch (Exception) {
      return 0;
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool RemoteSystemNotEqual(std.ec* _This, std.ec* _Right) => *(long*) _This != *(long*) _Right;

  /// <summary>
  /// Offsets 16 bytes from the stored node address to reach the choice record.
  /// </summary>
  internal static taldeza.prop_choice_t* RemoteSystemGetChoice(std.ec* _This) => (taldeza.prop_choice_t*) (*(long*) _This + 16L);

  internal static std.sx* RemoteSystemMakeIterator(std.lm* _This, std.sx* _Unwrapped) {
    *(long*) _Unwrapped = *(long*) _This;
    return _Unwrapped;
  }

  internal static std.sx* RemoteSystemSetPointerIteratorProxy(std.sx* _This, std.xg* _Pnode, std.xh* _Plist) {
    *(long*) _This = (long) _Pnode;
    return _This;
  }

  /// <summary>
  /// Same flagged-release shape as the plugin_info_t overload, with jbi doing the cleanup and 320
  /// bytes freed when bit 0 of _Flags is set.
  /// </summary>
  internal static void* RemoteSystemReleaseAndZero(
    taldeza.speakers.speaker_t* _Ptr,
    uint _Flags) {
    jbi(_Ptr);
    if (((int) _Flags & 1) != 0)
      delete(_Ptr, 320UL);
    return _Ptr;
  }
}
