/*
 * Module1 gathers small unsafe helpers that work on native-layout structures through raw pointers.
 * They turn element counts into byte sizes and allocate, free blocks with fixed byte sizes,
 * destroy objects in place, copy node and iterator pointers, and compare them. Many members touch
 * only the first eight bytes of a structure, using it as one pointer slot that one helper writes
 * and another reads back; for example, ian stores a pointer that ibr returns. The count-to-size
 * helpers clamp an overflowing product to ulong.MaxValue before allocation, and the fixed
 * maximum-count methods return those same thresholds. idm is the one mapping with logic of its
 * own: it sorts a control_lib.control_type_e value into a managed ControlType category.
 */
using System.Runtime.InteropServices;
using TALDEZA.LanviNixComponents.Control;

internal partial class Module1
{
	/// <summary>
	/// Returns _Val unchanged. Like the other one-argument pass-through methods here, it neither
	/// reads nor writes the pointee, so callers get back exactly the address they passed.
	/// </summary>
	internal static unsafe std.amd* hvz(std.amd* _Val)
	{
		return _Val;
	}

	internal static unsafe void hwa(std.anb* _Al, std.ams* _Ptr)
	{
		// Frees a 0x48 (72) byte node, and the size must match the one used for allocation. ibj
		// and ibk report 256204778801521550 as the largest count for this element size, because
		// 256204778801521550 × 72 = 18446744073709551600 still fits in ulong.
		delete(_Ptr, 0x48);
	}

	internal static unsafe std.amr* hwc(std.amr* _Val)
	{
		return _Val;
	}

	internal static unsafe void hwd(std.ane* _Al, std.amf* _Ptr)
	{
		// Frees 0x138 (312) bytes, the same element size that hxm multiplies counts by.
		delete(_Ptr, 0x138);
	}

	internal static unsafe device_lib.graphic_t* hwf(device_lib.graphic_t* _Val)
	{
		return _Val;
	}

	internal static unsafe void hwg(std.ane* _Al, device_lib.graphic_t* _Ptr)
	{
		// Destroys the graphic_t in place through hxu and does not release its storage; hxp does
		// the same cleanup and can also free 0x128 bytes.
		hxu(_Ptr);
	}

	internal static unsafe void hwh(std.yl* _Al, std.vg* _Ptr)
	{
		// Frees 0x88 (136) bytes, the element size used by hxn.
		delete(_Ptr, 0x88);
	}

	/// <summary>
	/// The body is empty, so destroying the range from _First to _Last does no per-element work.
	/// </summary>
	internal static unsafe void hwk(std.hy* _First, std.hy* _Last, std.amo* _Al)
	{
	}

	internal static unsafe void hwl(std.anf* _Al, std.amv* _Ptr)
	{
		// Frees 0x58 (88) bytes; hyz and hyx return the largest count for this size.
		delete(_Ptr, 0x58);
	}

	internal static unsafe void hwp(std.yt* _Al, std.wh* _Ptr)
	{
		// Frees 0x2d8 (728) bytes, the element size used by hxo, ijx and ikc.
		delete(_Ptr, 0x2d8);
	}

	internal static unsafe device_lib.control_t* hwr(device_lib.control_t* _Val)
	{
		return _Val;
	}

	internal static unsafe void hws(std.yt* _Al, device_lib.control_t* _Ptr)
	{
		// In-place destruction through hxv without freeing; hxq runs the same step and can also
		// delete 0x2c8 bytes.
		hxv(_Ptr);
	}

	internal static unsafe std.amg* hwt(std.amg* _Val)
	{
		return _Val;
	}

	internal static unsafe std.wi* hwu(std.wi* _Val)
	{
		return _Val;
	}

	internal static unsafe device_lib.response_control_point_t* hwy(device_lib.response_control_point_t* _Val)
	{
		return _Val;
	}

	internal static unsafe void hwz(std.yl* _Al, device_lib.response_control_point_t* _Ptr)
	{
		// In-place destruction through hxx without freeing; hxs runs the same step and can also
		// delete 120 bytes.
		hxx(_Ptr);
	}

	internal static unsafe device_lib.control_default_t* hxa(device_lib.control_default_t* _Val)
	{
		return _Val;
	}

	internal static unsafe std.ams** hxc(std.ams** _Val)
	{
		return _Val;
	}

	internal static unsafe void hxd(std.anb* _Al, std.ams** _Ptr, std.ams** _Src)
	{
		// Copies the 8-byte pointer value held in *_Src into *_Ptr. The previous contents of *_Ptr
		// are overwritten without being released, so the slot must not be the only owner of
		// anything still live.
		void* ptr = _Ptr;
		void* ptr2 = _Src;
		*(long*)ptr = (long)(*(ulong*)ptr2);
	}

	internal static unsafe std.amf** hxe(std.amf** _Val)
	{
		return _Val;
	}

	internal static unsafe void hxf(std.ane* _Al, std.amf** _Ptr, std.amf** _Src)
	{
		// The same 8-byte pointer copy as hxd, here for std.amf* slots.
		void* ptr = _Ptr;
		void* ptr2 = _Src;
		*(long*)ptr = (long)(*(ulong*)ptr2);
	}

	internal static unsafe std.vg** hxg(std.vg** _Val)
	{
		return _Val;
	}

	internal static unsafe void hxh(std.yl* _Al, std.vg** _Ptr, std.vg** _Src)
	{
		// The same 8-byte pointer copy, here for std.vg* slots.
		void* ptr = _Ptr;
		void* ptr2 = _Src;
		*(long*)ptr = (long)(*(ulong*)ptr2);
	}

	internal static unsafe std.amv** hxi(std.amv** _Val)
	{
		return _Val;
	}

	internal static unsafe void hxj(std.anf* _Al, std.amv** _Ptr, std.amv** _Src)
	{
		// The same 8-byte pointer copy, here for std.amv* slots.
		void* ptr = _Ptr;
		void* ptr2 = _Src;
		*(long*)ptr = (long)(*(ulong*)ptr2);
	}

	internal static unsafe std.wh** hxk(std.wh** _Val)
	{
		return _Val;
	}

	internal static unsafe void hxl(std.yt* _Al, std.wh** _Ptr, std.wh** _Src)
	{
		// The same 8-byte pointer copy, here for std.wh* slots.
		void* ptr = _Ptr;
		void* ptr2 = _Src;
		*(long*)ptr = (long)(*(ulong*)ptr2);
	}

	internal static ulong hxm(ulong _Count)
	{
		ulong num;
		// The product may wrap, but it is used only when _Count ≤ 59124179723428050, the largest
		// count with 59124179723428050 × 312 = 18446744073709551600 in range. For example, a count
		// of 2 gives 624 bytes, while one more than the threshold yields ulong.MaxValue instead of
		// a small wrapped size.
		ulong num2 = _Count * 0x138;
		if (_Count <= 59124179723428050UL)
		{
			num = num2;
		}
		else
		{
			num = ulong.MaxValue;
		}
		return num;
	}

	internal static ulong hxn(ulong _Count)
	{
		ulong num;
		// Same clamp for 136-byte elements: 135637824071393761 × 136 = 18446744073709551496, and
		// any larger count returns ulong.MaxValue.
		ulong num2 = _Count * 0x88;
		if (_Count <= 135637824071393761UL)
		{
			num = num2;
		}
		else
		{
			num = ulong.MaxValue;
		}
		return num;
	}

	internal static ulong hxo(ulong _Count)
	{
		ulong num;
		// Same clamp for 728-byte elements: 25338934167183450 × 728 = 18446744073709551600, and
		// any larger count returns ulong.MaxValue.
		ulong num2 = _Count * 0x2d8;
		if (_Count <= 25338934167183450UL)
		{
			num = num2;
		}
		else
		{
			num = ulong.MaxValue;
		}
		return num;
	}

	internal static unsafe void* hxp(device_lib.graphic_t* _This, uint _Flags)
	{
		// Cleanup through hxu always runs first. The 0x128-byte block is freed only when bit 0 of
		// _Flags is set, so flags 1 or 3 free it and 0 or 2 do not. _This is returned in every
		// case, and after a free it must not be dereferenced.
		hxu(_This);
		if ((_Flags & 1) != 0)
		{
			delete(_This, 0x128);
		}
		return _This;
	}

	internal static unsafe void* hxq(device_lib.control_t* _This, uint _Flags)
	{
		// Same pattern for control_t: hxv cleans up, then 0x2c8 bytes are freed only when bit 0 of
		// _Flags is set.
		hxv(_This);
		if ((_Flags & 1) != 0)
		{
			delete(_This, 0x2c8);
		}
		return _This;
	}

	internal static unsafe void* hxs(device_lib.response_control_point_t* _This, uint _Flags)
	{
		// Same pattern for response_control_point_t: hxx cleans up, then 120 bytes are freed only
		// when bit 0 of _Flags is set.
		hxx(_This);
		if ((_Flags & 1) != 0)
		{
			delete(_This, 120);
		}
		return _This;
	}

	internal static unsafe std.ane* hyd(std.ane* _This)
	{
		return _This;
	}

	internal static unsafe std.yl* hyg(std.yl* _This)
	{
		return _This;
	}

	internal static unsafe std.amq* hyh(std.amq* _This)
	{
		return _This;
	}

	internal static unsafe std.amo* hyi(std.amo* _This)
	{
		return _This;
	}

	internal static unsafe std.pe* hyj(std.pe* _This)
	{
		return _This;
	}

	internal static unsafe std.anf* hym(std.anf* _This)
	{
		return _This;
	}

	internal static unsafe std.qf* hyn(std.qf* _This)
	{
		return _This;
	}

	internal static unsafe std.qi* hyo(std.qi* _This)
	{
		return _This;
	}

	internal static unsafe std.yt* hyr(std.yt* _This)
	{
		return _This;
	}

	internal static unsafe std.so* hyt(std.so* _This)
	{
		return _This;
	}

	internal static unsafe std.sv* hyu(std.sv* _This)
	{
		return _This;
	}

	internal static unsafe ulong hyx(std.ajm* _This)
	{
		// Returns a fixed maximum count regardless of _This. It equals ulong.MaxValue / 88 rounded
		// down, which matches the 0x58-byte element that hwl frees.
		return 209622091746699450UL;
	}

	internal static unsafe ulong hyz(std.anf* _This)
	{
		return 209622091746699450UL;
	}

	internal static unsafe std.anf* loc(std.ami* _This)
	{
		// Reinterprets the pointer without any offset, so the std.anf view must start at the same
		// address as the std.ami object; lof relies on the same layout.
		return (std.anf*)_This;
	}

	internal static unsafe std.anf* lof(std.ang* _This)
	{
		return (std.anf*)_This;
	}

	internal static unsafe device_lib.control_default_t* hzb(device_lib.control_default_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.gv* hzd(std.gv* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The body is empty: destroying a slot that holds only a node pointer needs no work. The
	/// similar empty methods below behave the same way.
	/// </summary>
	internal static unsafe void hze(std.anb* _Al, std.ams** _Ptr)
	{
	}

	internal static unsafe std.pw* hzf(std.pw* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void hzh(std.ane* _Al, std.amf** _Ptr)
	{
	}

	internal static unsafe void hzi(std.yl* _Al, std.vg** _Ptr)
	{
	}

	internal static unsafe void hzk(std.hy* _First, std.hy* _Last, std.amo* _Al, std.de _Tag)
	{
	}

	internal static unsafe void hzl(std.anf* _Al, std.amv** _Ptr)
	{
	}

	internal static unsafe void hzm(std.yt* _Al, std.wh** _Ptr)
	{
	}

	internal static unsafe std.ams** hzn(std.ams** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.amf** hzo(std.amf** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.vg** hzp(std.vg** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.amv** hzq(std.amv** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.wh** hzr(std.wh** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.anb* hzu(std.anb* _This)
	{
		return _This;
	}

	internal static unsafe std.pw* hzv(std.ame* _This)
	{
		return (std.pw*)_This;
	}

	internal static unsafe std.amc* hzx(std.alt* _This, std.amc* _Result, std.gv* _Keyval)
	{
		// The caller supplies _Result. The 8-byte value from iai(_This, _Keyval) is written into
		// its first slot, and the same pointer is returned.
		std.amc* ptr = _Result;
		void* ptr2 = ptr;
		long num = (long)iai(_This, _Keyval);
		*(long*)ptr2 = num;
		return ptr;
	}

	internal static unsafe std.pw* hzy(std.amz* _This)
	{
		return (std.pw*)_This;
	}

	internal static unsafe std.gv* hzz(std.alt* _This, std.amd* _Val)
	{
		// The key pointer is the value pointer itself, so the key must sit at offset 0 of the
		// std.amd value; iaj relies on the same layout.
		return (std.gv*)_Val;
	}

	internal static unsafe std.anm* iaa(std.anm* _This, std.gv* _Val)
	{
		// Stores _Val in the first 8 bytes of _This. ibr reads that slot back, so ibr(iaa(t, v))
		// yields v.
		std.anm* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Val;
		return ptr;
	}

	internal static unsafe std.he* iab(std.he* _This)
	{
		return _This;
	}

	internal static unsafe void iaf(std.anf* _Al, device_lib.control_default_t* _Ptr, device_lib.control_default_t* _Src)
	{
		// The copy into _Ptr is done entirely by hlt reading from _Src.
		hlt(_Ptr, _Src);
	}

	internal static unsafe std.alm* iag(std.alm* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void iah(std.amq* _Al, std.alm* _Ptr)
	{
		hpv(_Ptr);
	}

	internal static unsafe std.gv* iaj(std.amd* _Val)
	{
		return (std.gv*)_Val;
	}

	internal static unsafe void* iak(std.alm* _This, uint _Flags)
	{
		// hpv cleans up first; the 0x18-byte block is then freed only when bit 0 of _Flags is set,
		// and _This is returned either way.
		hpv(_This);
		if ((_Flags & 1) != 0)
		{
			delete(_This, 0x18UL);
		}
		return _This;
	}

	internal static unsafe std.amr* lnt(std.ame* _This)
	{
		return (std.amr*)_This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ial(std.alt* _This, std.gv* _Left, std.gv* _Right)
	{
		// True exactly when hoj(_Left, _Right) is negative. For example, results -1, 0 and 1 give
		// true, false and false, so two keys for which hoj returns 0 are not less than each other
		// in either order.
		return (byte)((hoj(_Left, _Right) < 0) ? 1u : 0u) != 0;
	}

	internal static unsafe std.ana* lnz(std.amz* _This)
	{
		return (std.ana*)_This;
	}

	internal static unsafe std.amr* loa(std.ana* _This)
	{
		return (std.amr*)_This;
	}

	internal static unsafe std.pw* loh(std.ame* _This)
	{
		return (std.pw*)_This;
	}

	internal static unsafe std.pw* loi(std.amz* _This)
	{
		return (std.pw*)_This;
	}

	internal static unsafe bool* iam(bool* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.anm* ian(std.anm* _This, std.gv* _Val)
	{
		std.anm* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Val;
		return ptr;
	}

	internal static unsafe std.piecewise_construct_t* iao(std.piecewise_construct_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.anm* iap(std.anm* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.he* iaq(std.he* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.amc* iau(std.amc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.amc* iav(std.amc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.alr* iaw(std.alr* _This)
	{
		std.alr* ptr = _This;
		std.alr* ptr2 = ptr;
		// Runs ibb on the same address viewed as std.anh and returns the original typed pointer;
		// ibi does the same for std.amc.
		ibb((std.anh*)ptr);
		return ptr2;
	}

	internal static unsafe std.alr* hue(std.alr* _This)
	{
		std.alr* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = 0L;
		return ptr;
	}

	internal static unsafe void iax(std.ame* _Al, std.ams* _Pnode)
	{
		// Reinterprets the allocator pointer and forwards to hwa, which frees a 72-byte node.
		hwa((std.anb*)_Al, _Pnode);
	}

	internal static unsafe std.anh* huu(std.anh* _This)
	{
		std.anh* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = 0L;
		return ptr;
	}

	internal static unsafe std.anm* ibc(std.anm* _This, std._Exact_args_t _Tag, std.gv* _Val)
	{
		std.anm* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Val;
		return ptr;
	}

	internal static unsafe std.amd* ibe(std.amd* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.amc* ibi(std.amc* _This)
	{
		std.amc* ptr = _This;
		std.amc* ptr2 = ptr;
		ibb((std.anh*)ptr);
		return ptr2;
	}

	internal static unsafe ulong ibj(std.alt* _This)
	{
		// Fixed maximum count equal to ulong.MaxValue / 72 rounded down, which matches the
		// 0x48-byte node freed by hwa; ibk returns the same value.
		return 256204778801521550UL;
	}

	internal static unsafe ulong ibk(std.anb* _This)
	{
		return 256204778801521550UL;
	}

	internal static unsafe std.anb* lob(std.ame* _This)
	{
		return (std.anb*)_This;
	}

	internal static unsafe std.anb* loe(std.ana* _This)
	{
		return (std.anb*)_This;
	}

	internal static unsafe std.he* ibl(std.he* _This, std._Exact_args_t _Tag)
	{
		return _This;
	}

	internal static unsafe std.anp* ibm(std.anp* _This, std.gv* _Val)
	{
		std.anp* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Val;
		return ptr;
	}

	internal static unsafe std.ams* ibo(std.alt* _This, std.ams* _Node, std.amd* _Val)
	{
		return _Node;
	}

	internal static unsafe std.anm* ibq(std.anm* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.gv* ibr(std.anm* _Tuple)
	{
		std.anm* ptr = _Tuple;
		void* ptr2 = ptr;
		// Reads the first 8-byte slot and returns it as a std.gv* pointer, which is the inverse of
		// iaa, ian, ibc and ibm.
		return (std.gv*)(*(ulong*)ptr2);
	}

	internal static unsafe std.gv* ibs(std.gv* _Arg)
	{
		return _Arg;
	}

	internal static unsafe int ibt(device_lib.rect_t* _Rect)
	{
		// Returns the rect_t's first 32-bit integer field.
		return *(int*)_Rect;
	}

	internal static control_lib.control_direction_e ibx(control_lib.control_direction_e _Left, control_lib.control_direction_e _Right)
	{
		// Bitwise AND of the two flag sets; for example, 3 & 6 = 2. idr is the matching OR, giving
		// 3 | 6 = 7.
		return _Left & _Right;
	}

	internal static unsafe ControlType idm(control_lib.control_type_e* type)
	{
		// One is subtracted before switching, so each case label n stands for the enum value n +
		// 1. For example, value 8 becomes case 7 and returns Integer, and value 27 becomes case 26
		// and returns String. Value 0 becomes -1, which matches no case, and values above 107
		// match none either.
		switch ((int)*type - 1)
		{
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 20:
			case 30:
			case 34:
			case 35:
			case 40:
			case 41:
			case 42:
			case 43:
			case 44:
			case 45:
			case 46:
			case 47:
			case 48:
			case 58:
			case 59:
			case 60:
			case 67:
			case 68:
			case 69:
			case 71:
			case 73:
			case 75:
			case 76:
			case 77:
			case 78:
			case 82:
			case 84:
			case 86:
			case 88:
			case 89:
			case 90:
			case 91:
			case 92:
			case 96:
			case 97:
			case 99:
			case 102:
			case 105:
				// Every label stacked above shares the Float result.
				return ControlType.Float;
			case 7:
			case 72:
			case 93:
			case 94:
				return ControlType.Integer;
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
			case 17:
			case 18:
			case 19:
			case 32:
			case 55:
				return ControlType.Boolean;
			case 21:
				// A break leaves the switch without returning, so this value and the other break
				// cases end at ControlType.None.
				break;
			case 22:
			case 23:
			case 24:
			case 33:
			case 38:
			case 39:
			case 49:
			case 50:
			case 51:
			case 52:
			case 53:
			case 54:
			case 56:
			case 57:
			case 61:
			case 62:
			case 63:
			case 64:
			case 66:
			case 70:
			case 74:
			case 79:
			case 83:
			case 85:
			case 95:
			case 98:
			case 101:
			case 104:
				return ControlType.Enum;
			case 25:
				break;
			case 26:
			case 106:
				return ControlType.String;
			case 27:
				break;
			case 28:
				break;
			case 29:
				break;
			case 31:
			case 37:
			case 103:
				return ControlType.Trigger;
			case 36:
				break;
			case 65:
				return ControlType.Status;
			case 80:
				break;
			case 81:
				break;
			case 87:
				break;
			case 100:
				break;
		}
		// Reached by every value that has no returning case, including 0, negatives, values above
		// 107 and the explicit break cases.
		return ControlType.None;
	}

	internal static control_lib.control_direction_e idr(control_lib.control_direction_e _Left, control_lib.control_direction_e _Right)
	{
		return _Left | _Right;
	}

	internal static unsafe void* ief(device_lib.extract_environment_t* _This, uint _Flags)
	{
		// jme cleans up first; the 0xd90 (3472) byte block is then freed only when bit 0 of _Flags
		// is set, and _This is returned either way.
		jme(_This);
		if ((_Flags & 1) != 0)
		{
			delete(_This, 0xd90);
		}
		return _This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool iei(std.anu* _Left, std.anu* _Right)
	{
		// Compares the first 8-byte node pointers of the two iterators and returns true when they
		// differ, so it is exactly the negation of iez.
		return (byte)((((byte)((*((long*)_Left) == *((long*)_Right)) ? 1u : 0u)) == 0) ? 1u : 0u) != 0;
	}

	internal static unsafe device_lib.external_control_def_t* iek(std.anu* _This)
	{
		// The element lies 0x10 bytes past the start of the node whose address the iterator holds;
		// ifa computes the same address.
		return (device_lib.external_control_def_t*)(*((long*)_This) + 0x10L);
	}

	internal static unsafe std.anu* iem(std.ant* _This, std.anu* _Result)
	{
		std.anu* ptr = _Result;
		void* ptr2 = ptr;
		// Builds an iterator by copying the container's first 8-byte slot into _Result; ifh, ifm,
		// ifn, ifo, ifq and igj copy the same way.
		long num = *((long*)_This);
		*(long*)ptr2 = num;
		return ptr;
	}

	internal static unsafe void iex(std.anv* _This)
	{
		// Forwards to ife, which frees the node whose address is stored in the first slot.
		ife((std.anz*)_This);
	}

	internal static unsafe device_lib.external_control_def_t* iey(device_lib.external_control_def_t* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool iez(std.anu* _Left, std.anu* _Right)
	{
		return (byte)((*((long*)_Left) == *((long*)_Right)) ? 1u : 0u) != 0;
	}

	internal static unsafe device_lib.external_control_def_t* ifa(std.anu* _This)
	{
		return (device_lib.external_control_def_t*)(*((long*)_This) + 0x10L);
	}

	internal static unsafe std.anu* ifb(std.anu* _This, std.anx* _Pnode, std.any* _Plist)
	{
		std.anu* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe std.anx** ifc(std.anz* _This)
	{
		return (std.anx**)_This;
	}

	internal static unsafe std.any* ifd(std.anz* _This)
	{
		return (std.any*)_This;
	}

	internal static unsafe void ife(std.anz* _This)
	{
		// Frees the 0x50-byte block whose address is held in the first 8 bytes of _This. The slot
		// still contains that address afterwards, so it must not be freed a second time through
		// it.
		delete((void*)(*((long*)_This)), 0x50);
	}

	internal static unsafe void ifg(std.ant* _This)
	{
		iga(_This);
	}

	internal static unsafe std.aoa* ifh(std.ant* _This, std.aoa* _Result)
	{
		std.aoa* ptr = _Result;
		void* ptr2 = ptr;
		long num = *((long*)_This);
		*(long*)ptr2 = num;
		return ptr;
	}

	internal static unsafe std.qb* ifi(std.qa* _This)
	{
		// The element lies 32 bytes past the start of the node; ifl, igd, igh, igu and ihb use the
		// same offset.
		return (std.qb*)(*((long*)_This) + 32L);
	}

	internal static unsafe std.qm** ifj(std.qo* _This)
	{
		return (std.qm**)_This;
	}

	internal static unsafe std.qn* ifk(std.qo* _This)
	{
		return (std.qn*)_This;
	}

	internal static unsafe std.rq* ifl(std.rp* _This)
	{
		return (std.rq*)(*((long*)_This) + 32L);
	}

	internal static unsafe std.rs* ifm(std.lc* _This, std.rs* _Result)
	{
		std.rs* ptr = _Result;
		void* ptr2 = ptr;
		*(long*)ptr2 = *((long*)_This);
		return ptr;
	}

	internal static unsafe std.rt* ifn(std.ie* _This, std.rt* _Result)
	{
		std.rt* ptr = _Result;
		void* ptr2 = ptr;
		*(long*)ptr2 = *((long*)_This);
		return ptr;
	}

	internal static unsafe std.sf* ifo(std.ib* _This, std.sf* _Result)
	{
		std.sf* ptr = _Result;
		void* ptr2 = ptr;
		*(long*)ptr2 = *((long*)_This);
		return ptr;
	}

	internal static unsafe void ifp(std.sn* _This, std.so* _Al)
	{
	}

	internal static unsafe std.ss* ifq(std.hr* _This, std.ss* _Result)
	{
		std.ss* ptr = _Result;
		void* ptr2 = ptr;
		*(long*)ptr2 = *((long*)_This);
		return ptr;
	}

	internal static unsafe void ifr(std.nl* _This, std.tb* _Al)
	{
	}

	internal static unsafe std.rq* ift(std.rq* _Val)
	{
		return _Val;
	}

	internal static unsafe std.qb* ifu(std.qb* _Val)
	{
		return _Val;
	}

	internal static unsafe std.any* ifv(std.aob* _This)
	{
		return (std.any*)_This;
	}

	internal static unsafe std.anr* ifw(std.anr* _This, std.anx* _Pnode, std.any* _Plist)
	{
		std.anr* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe std.aoa* ifx(std.aoa* _This, std.anx* _Pnode, std.any* _Plist)
	{
		std.aoa* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe std.anx** loj(std.anz* _This)
	{
		return (std.anx**)_This;
	}

	internal static unsafe void ify(std.anz* _This, std.anx* _Pnode)
	{
		// Frees one 0x50-byte node given directly, whereas ife reads the node's address from the
		// container's slot.
		delete(_Pnode, 0x50);
	}

	internal static unsafe std.rs* igb(std.rs* _This, std.vo* _Pnode, std.vp* _Plist)
	{
		std.rs* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe std.vo** igc(std.vq* _This)
	{
		return (std.vo**)_This;
	}

	internal static unsafe std.qb* igd(std.qa* _This)
	{
		return (std.qb*)(*((long*)_This) + 32L);
	}

	internal static unsafe std.qn* ige(std.wg* _This)
	{
		return (std.qn*)_This;
	}

	internal static unsafe std.rt* igf(std.rt* _This, std.qm* _Pnode, std.qn* _Plist)
	{
		std.rt* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe std.sf* igg(std.sf* _This, std.wh* _Pnode, std.wi* _Plist)
	{
		std.sf* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe std.rq* igh(std.rp* _This)
	{
		return (std.rq*)(*((long*)_This) + 32L);
	}

	internal static unsafe std.ww* igi(std.rr* _This)
	{
		return (std.ww*)_This;
	}

	internal static unsafe std.rp* igj(std.lb* _This, std.rp* _Result)
	{
		std.rp* ptr = _Result;
		void* ptr2 = ptr;
		*(long*)ptr2 = *((long*)_This);
		return ptr;
	}

	internal static unsafe std.ss* igl(std.ss* _This, std.sk* _Pnode, std.sl* _Plist)
	{
		std.ss* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe void igm(std.sn* _This)
	{
	}

	internal static unsafe void ign(std.sn* _This)
	{
	}

	internal static unsafe std.any* lok(std.anz* _This)
	{
		return (std.any*)_This;
	}

	internal static unsafe std.aoc* igp(std.anz* _This)
	{
		return (std.aoc*)_This;
	}

	internal static unsafe std.anx* igq(std.anz* _This)
	{
		// Delegates to ihg, passing zero for both of the extra arguments.
		return ihg(_This, 0L, 0L);
	}

	internal static unsafe std.dp* igs(std.dp* _This, std.vo* _Pnode, std.vp* _Plist)
	{
		std.dp* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe std.vp* igt(std.vq* _This)
	{
		return (std.vp*)_This;
	}

	internal static unsafe std.qb* igu(std.fx* _This)
	{
		return (std.qb*)(*((long*)_This) + 32L);
	}

	internal static unsafe std.dq* igv(std.dq* _This, std.qm* _Pnode, std.qn* _Plist)
	{
		std.dq* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe std.ys* igx(std.qo* _This)
	{
		return (std.ys*)_This;
	}

	internal static unsafe std.zf* igy(std.ze* _This)
	{
		return (std.zf*)_This;
	}

	internal static unsafe std.ww* igz(std.zf* _This)
	{
		return (std.ww*)_This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool iha(std.el* _Left, std.el* _Right)
	{
		return (byte)((*((long*)_Left) == *((long*)_Right)) ? 1u : 0u) != 0;
	}

	internal static unsafe std.rq* ihb(std.el* _This)
	{
		return (std.rq*)(*((long*)_This) + 32L);
	}

	internal static unsafe std.rp* ihc(std.rp* _This, std.wx* _Pnode, std.ww* _Plist)
	{
		std.rp* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe std.wx** ihd(std.ww* _This)
	{
		// Loads the pointer stored at _This and returns that address as a std.wx**, which refers
		// to the first slot of that node. ihn and iho return the slots at +16 and +8.
		return (std.wx**)(*((long*)_This));
	}

	internal static unsafe std.zg* ihe(std.rr* _This)
	{
		return (std.zg*)_This;
	}

	internal static unsafe std.any* lol(std.aob* _This)
	{
		return (std.any*)_This;
	}

	internal static unsafe std.aoc* ihf(std.aob* _This)
	{
		return (std.aoc*)_This;
	}

	internal static unsafe std.vp* ihh(std.zt* _This)
	{
		return (std.vp*)_This;
	}

	internal static unsafe std.ys* ihi(std.wg* _This)
	{
		return (std.ys*)_This;
	}

	internal static unsafe std.zg* ihk(std.zf* _This)
	{
		return (std.zg*)_This;
	}

	internal static unsafe std.el* ihl(std.el* _This)
	{
		std.el* ptr = _This;
		std.el* ptr2 = ptr;
		iht((std.aae*)ptr);
		return ptr2;
	}

	internal static unsafe std.el* ihm(std.el* _This, std.wx* _Pnode, std.ww* _Plist)
	{
		std.el* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe std.wx** ihn(std.ww* _This)
	{
		return (std.wx**)((*((long*)_This) + 16L));
	}

	internal static unsafe std.wx** iho(std.ww* _This)
	{
		return (std.wx**)((*((long*)_This) + 8L));
	}

	internal static unsafe std.anx* ihp(std.aoc* _Al, ulong _Count)
	{
		// Requests of 4096 bytes or more go to hfl, smaller non-zero requests go to @new, and zero
		// returns null. For example, a count of 3 gives 240 bytes and uses @new, 52 gives 4160
		// bytes and uses hfl, and 0 gives null. A count above 230584300921369395 sends
		// ulong.MaxValue to hfl instead of a wrapped size.
		ulong num = _Count * 80UL;
		void* numPtr;
		if (_Count > 230584300921369395UL)
		{
			num = ulong.MaxValue;
			numPtr = hfl(num);
		}
		else if (num >= 0x1000UL)
		{
			numPtr = hfl(num);
		}
		else if (num != 0UL)
		{
			numPtr = @new(num);
		}
		else
		{
			numPtr = null;
		}
		return (std.anx*)numPtr;
	}

	internal static unsafe std.qm* ihr(std.ys* _Al, ulong _Count)
	{
		// Same routing for 24-byte elements: a count of 170 gives 4080 bytes and uses @new, while
		// 171 gives 4104 bytes and uses hfl. Counts above 768614336404564650 pass ulong.MaxValue.
		ulong num = _Count * 0x18UL;
		void* numPtr;
		if (_Count > 768614336404564650UL)
		{
			num = ulong.MaxValue;
			numPtr = hfl(num);
		}
		else if (num >= 0x1000UL)
		{
			numPtr = hfl(num);
		}
		else if (num != 0UL)
		{
			numPtr = @new(num);
		}
		else
		{
			numPtr = null;
		}
		return (std.qm*)numPtr;
	}

	internal static unsafe std.aae* ihu(std.aae* _This, std.wx* _Pnode, std.ww* _Plist)
	{
		std.aae* ptr = _This;
		void* ptr2 = ptr;
		*(long*)ptr2 = (long)_Pnode;
		return ptr;
	}

	internal static unsafe std.wx* ihz(std.zg* _Al, ulong _Count)
	{
		// Same routing for 96-byte elements: a count of 42 gives 4032 bytes and uses @new, while
		// 43 gives 4128 bytes and uses hfl. Counts above 192153584101141162 pass ulong.MaxValue.
		// iit frees a single 0x60-byte node.
		ulong num = _Count * 0x60UL;
		void* numPtr;
		if (_Count > 192153584101141162UL)
		{
			num = ulong.MaxValue;
			numPtr = hfl(num);
		}
		else if (num >= 0x1000UL)
		{
			numPtr = hfl(num);
		}
		else if (num != 0UL)
		{
			numPtr = @new(num);
		}
		else
		{
			numPtr = null;
		}
		return (std.wx*)numPtr;
	}

	internal static unsafe std.any* iic(std.any* _Val)
	{
		return _Val;
	}

	internal static unsafe std.abb* iid(std.hi* _This, std.abb* _Result, std.gv* _Keyval)
	{
		std.abb* ptr = _Result;
		// ikh fills the caller-supplied _Result, and the same pointer is returned; iii does the
		// same through iko.
		ikh(_This, _Result, _Keyval);
		return ptr;
	}

	internal static unsafe control_lib.alias_spec_t* iie(control_lib.alias_spec_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.abf* iii(std.ll* _This, std.abf* _Result, std.gv* _Keyval)
	{
		std.abf* ptr = _Result;
		iko(_This, _Result, _Keyval);
		return ptr;
	}

	internal static unsafe std.hr* iij(std.hr* _Val)
	{
		return _Val;
	}

	internal static unsafe device_lib.external_control_def_t* iim(device_lib.external_control_def_t* _Val)
	{
		return _Val;
	}

	internal static unsafe void iin(std.so* _Left, std.so* _Right)
	{
	}

	internal static unsafe void iio(std.tb* _Left, std.tb* _Right)
	{
	}

	internal static unsafe std.rq* iip(std.rq* _Val)
	{
		return _Val;
	}

	internal static unsafe std.qb* iiq(std.qb* _Val)
	{
		return _Val;
	}

	internal static unsafe void iir(std.aoc* _Al, std.anx* _Ptr)
	{
		// Frees a single 0x50-byte node, the element size that ihp multiplies counts by.
		delete(_Ptr, 0x50);
	}

	internal static unsafe void iit(std.zg* _Al, std.wx* _Ptr)
	{
		delete(_Ptr, 0x60);
	}

	internal static unsafe std.ww* iiu(std.ww* _Val)
	{
		return _Val;
	}

	internal static unsafe device_lib.external_control_def_t* iiv(device_lib.external_control_def_t* _Val)
	{
		return _Val;
	}

	internal static unsafe control_lib.operative_spec_t** iix(control_lib.operative_spec_t** _Val)
	{
		return _Val;
	}

	internal static unsafe std.anx** iiz(std.anx** _Val)
	{
		return _Val;
	}

	internal static unsafe void ija(std.aoc* _Al, std.anx** _Ptr, std.anx** _Src)
	{
		void* ptr = _Ptr;
		void* ptr2 = _Src;
		*(long*)ptr = (long)(*(ulong*)ptr2);
	}

	internal static unsafe std.qm** ijb(std.qm** _Val)
	{
		return _Val;
	}

	internal static unsafe void ijc(std.ys* _Al, std.qm** _Ptr, std.qm** _Src)
	{
		void* ptr = _Ptr;
		void* ptr2 = _Src;
		*(long*)ptr = (long)(*(ulong*)ptr2);
	}

	internal static unsafe std.wx** ijd(std.wx** _Val)
	{
		return _Val;
	}

	internal static unsafe void ije(std.zg* _Al, std.wx** _Ptr, std.wx** _Src)
	{
		void* ptr = _Ptr;
		void* ptr2 = _Src;
		*(long*)ptr = (long)(*(ulong*)ptr2);
	}

	internal static ulong ijf(ulong _Count)
	{
		ulong num;
		// Count-to-size clamp for 80-byte elements, using the same threshold as ihp:
		// 230584300921369395 × 80 = 18446744073709551600.
		ulong num2 = _Count * 80UL;
		if (_Count <= 230584300921369395UL)
		{
			num = num2;
		}
		else
		{
			num = ulong.MaxValue;
		}
		return num;
	}

	internal static ulong ijg(ulong _Count)
	{
		ulong num;
		// Count-to-size clamp for 96-byte elements, using the same threshold as ihz.
		ulong num2 = _Count * 0x60UL;
		if (_Count <= 192153584101141162UL)
		{
			num = num2;
		}
		else
		{
			num = ulong.MaxValue;
		}
		return num;
	}

	internal static unsafe std.aoc* ijm(std.aoc* _This)
	{
		return _This;
	}

	internal static unsafe ulong ijt(std.ant* _This)
	{
		// Fixed maximum count equal to the 80-byte threshold in ihp and ijf; ijv, ijy and ijz
		// return the same value.
		return 230584300921369395UL;
	}

	internal static unsafe ulong ijv(std.lc* _This)
	{
		return 230584300921369395UL;
	}

	internal static unsafe ulong ijw(std.ie* _This)
	{
		// Fixed maximum count equal to the 24-byte threshold in ihr; ikb returns the same value.
		return 768614336404564650UL;
	}

	internal static unsafe ulong ijx(std.ib* _This)
	{
		// Fixed maximum count equal to the 728-byte threshold in hxo; ikc returns the same value.
		return 25338934167183450UL;
	}

	internal static unsafe ulong ijy(std.aoc* _This)
	{
		return 230584300921369395UL;
	}

	internal static unsafe std.aoc* lon(std.anz* _This)
	{
		return (std.aoc*)_This;
	}

	internal static unsafe ulong ijz(std.adf* _This)
	{
		return 230584300921369395UL;
	}

	internal static unsafe std.adf* ika(std.vq* _This)
	{
		return (std.adf*)_This;
	}

	internal static unsafe ulong ikb(std.ys* _This)
	{
		return 768614336404564650UL;
	}

	internal static unsafe std.ys* loo(std.qo* _This)
	{
		return (std.ys*)_This;
	}

	internal static unsafe ulong ikc(std.yt* _This)
	{
		return 25338934167183450UL;
	}

	internal static unsafe std.yt* lod(std.qp* _This)
	{
		return (std.yt*)_This;
	}

	internal static unsafe std.aoc* los(std.aob* _This)
	{
		return (std.aoc*)_This;
	}

	internal static unsafe std.adf* ike(std.zt* _This)
	{
		return (std.adf*)_This;
	}

	internal static unsafe std.ys* lot(std.wg* _This)
	{
		return (std.ys*)_This;
	}

	internal static unsafe std.yt* log(std.zy* _This)
	{
		return (std.yt*)_This;
	}

	internal static unsafe device_lib.external_control_def_t* ikf(device_lib.external_control_def_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe control_lib.alias_spec_t* iki(control_lib.alias_spec_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe control_lib.operative_spec_t** ikk(control_lib.operative_spec_t** _Arg)
	{
		return _Arg;
	}

	internal static unsafe device_lib.control_t* ikm(device_lib.control_t* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// This overload, which takes a tag, is also empty, so calls to it do nothing.
	/// </summary>
	internal static unsafe void iin(std.so* _Left, std.so* _Right, std.fl _Tag)
	{
	}

	internal static unsafe void iio(std.tb* _Left, std.tb* _Right, std.de _Tag)
	{
	}

	internal static unsafe void ikr(std.aoc* _Al, std.anx** _Ptr)
	{
	}

	internal static unsafe void iks(std.zg* _Al, std.wx** _Ptr)
	{
	}

	internal static unsafe std.anx** ikt(std.anx** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.qm** iku(std.qm** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.wx** ikv(std.wx** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.adf* lov(std.vq* _This)
	{
		return (std.adf*)_This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool iky(std.fx* _Left, std.fx* _Right)
	{
		// Returns true when both iterators hold the same first 8-byte pointer, the same test as
		// iez and iha.
		return (byte)((*((long*)_Left) == *((long*)_Right)) ? 1u : 0u) != 0;
	}

	internal static unsafe std.pw* ikz(std.adt* _This)
	{
		return (std.pw*)_This;
	}
}
