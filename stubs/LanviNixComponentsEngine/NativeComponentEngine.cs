// Stand-in for the product's native C++ component engine that Module1 wraps: its native types
// are declared here as empty structs (enums where the code needs operators or casts), and the
// native functions that Module1 calls do nothing beyond what their callers need; delete and @new
// use plain unmanaged memory. Nothing public calls these internals.
using System;
using System.Runtime.InteropServices;

namespace control_lib
{
	internal struct alias_spec_t { }
	internal enum control_direction_e { }
	internal enum control_type_e { }
	internal struct operative_spec_t { }
}

namespace d
{
	internal struct ao { }
	internal struct ap { }
	internal struct ar { }
	internal struct at { }
	internal struct au { }
	internal struct av { }
	internal struct ax { }
	internal struct ay { }
	internal struct be { }
	internal struct bi { }
	internal struct cq { }
	internal struct cr { }
}

namespace device_lib
{
	internal struct control_default_t { }
	internal struct control_t { }
	internal struct external_control_def_t { }
	internal struct extract_environment_t { }
	internal struct graphic_t { }
	internal enum graphic_type_e { }
	internal struct plugin_info_t { }
	internal struct rect_t { }
	internal struct response_control_point_t { }
}

namespace std
{
	internal struct _Exact_args_t { }
	internal struct _One_then_variadic_args_t { }
	internal struct aae { }
	internal struct abb { }
	internal struct abf { }
	internal struct adf { }
	internal struct adt { }
	internal struct adu { }
	internal struct adv { }
	internal struct aee { }
	internal struct aef { }
	internal struct ael { }
	internal struct aep { }
	internal struct aes { }
	internal struct afm { }
	internal struct afv { }
	internal struct ajm { }
	internal struct alm { }
	internal struct alr { }
	internal struct alt { }
	internal struct amc { }
	internal struct amd { }
	internal struct ame { }
	internal struct amf { }
	internal struct amg { }
	internal struct ami { }
	internal struct amo { }
	internal struct amq { }
	internal struct amr { }
	internal struct ams { }
	internal struct amv { }
	internal struct amz { }
	internal struct ana { }
	internal struct anb { }
	internal struct ane { }
	internal struct anf { }
	internal struct ang { }
	internal struct anh { }
	internal struct anm { }
	internal struct anp { }
	internal struct anr { }
	internal struct ant { }
	internal struct anu { }
	internal struct anv { }
	internal struct anx { }
	internal struct any { }
	internal struct anz { }
	internal struct aoa { }
	internal struct aob { }
	internal struct aoc { }
	internal struct aoe { }
	internal struct aof { }
	internal struct aog { }
	internal struct aoh { }
	internal struct aoi
	{
		public static implicit operator aoj(aoi value) => default(aoj);
	}
	internal struct aoj { }
	internal struct aok { }
	internal struct aom { }
	internal struct aoo { }
	internal struct aop { }
	internal struct aoq { }
	internal struct aor { }
	internal struct aos { }
	internal struct aot { }
	internal struct aou { }
	internal struct aov { }
	internal struct aow { }
	internal struct aox { }
	internal struct aoy { }
	internal struct aoz { }
	internal struct apa { }
	internal struct apb { }
	internal struct apc { }
	internal struct apd { }
	internal struct ape { }
	internal struct apf { }
	internal struct aph { }
	internal struct api { }
	internal struct apj { }
	internal struct apk { }
	internal struct apl { }
	internal struct apm { }
	internal struct apn { }
	internal struct apo { }
	internal struct apt { }
	internal struct de { }
	internal struct dp { }
	internal struct dq { }
	internal struct ec { }
	internal struct el { }
	internal struct fl { }
	internal struct fx { }
	internal struct gv { }
	internal struct he { }
	internal struct hi { }
	internal struct hr { }
	internal struct hy { }
	internal struct ib { }
	internal struct ie { }
	internal struct lb { }
	internal struct lc { }
	internal struct ll { }
	internal struct lm { }
	internal struct nl { }
	internal struct pe { }
	internal struct piecewise_construct_t { }
	internal struct pw { }
	internal struct qa { }
	internal struct qb { }
	internal struct qf { }
	internal struct qi { }
	internal struct qm { }
	internal struct qn { }
	internal struct qo { }
	internal struct qp { }
	internal struct rp { }
	internal struct rq { }
	internal struct rr { }
	internal struct rs { }
	internal struct rt { }
	internal struct sf { }
	internal struct sk { }
	internal struct sl { }
	internal struct sn { }
	internal struct so { }
	internal struct ss { }
	internal struct sv { }
	internal struct sx { }
	internal struct sz { }
	internal struct tb { }
	internal struct vg { }
	internal struct vo { }
	internal struct vp { }
	internal struct vq { }
	internal struct wg { }
	internal struct wh { }
	internal struct wi { }
	internal struct ww { }
	internal struct wx { }
	internal struct xg { }
	internal struct xh { }
	internal struct yl { }
	internal struct ys { }
	internal struct yt { }
	internal struct ze { }
	internal struct zf { }
	internal struct zg { }
	internal struct zt { }
	internal struct zy { }
}

namespace taldeza
{
	internal struct prop_choice_t { }
	internal enum prop_type_e { }
	internal struct property_t { }
}

namespace taldeza.lua
{
	internal enum reflect_type_e { }
}

namespace taldeza.speakers
{
	internal struct speaker_t { }
}
internal unsafe partial class Module1
{
	internal static void* @new(ulong size)
	{
		return (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
	}

	/// <summary>
	/// Large blocks come from the same unmanaged heap as @new, so delete frees either.
	/// </summary>
	internal static void* hfl(ulong size)
	{
		return @new(size);
	}

	internal static void delete(void* block, ulong size)
	{
		Marshal.FreeHGlobal((IntPtr)block);
	}

	// Destructors and copies of native objects: the stand-in's objects hold nothing to release.
	internal static void hxu(device_lib.graphic_t* _This) { }
	internal static void hxv(device_lib.control_t* _This) { }
	internal static void hxx(device_lib.response_control_point_t* _This) { }
	internal static void hpv(std.alm* _This) { }
	internal static void iqk(device_lib.plugin_info_t* _This) { }
	internal static void jbi(taldeza.speakers.speaker_t* _This) { }
	internal static void jme(device_lib.extract_environment_t* _This) { }
	internal static void iga(std.ant* _This) { }
	internal static void ibb(std.anh* _This) { }
	internal static void iht(std.aae* _This) { }
	internal static void ins(std.aae* _This) { }
	internal static void inn(std.aep* _This) { }
	internal static void ino(std.aep* _This) { }
	internal static void iri(std.aor* _This) { }
	internal static void irt(std.aoq* _This) { }
	internal static void ish(std.aos* _This) { }
	internal static void hjt(device_lib.control_t* _Ptr, device_lib.control_t* _Src) { }
	internal static void hlt(device_lib.control_default_t* _Ptr, device_lib.control_default_t* _Src) { }
	internal static void ieg(device_lib.external_control_def_t* _Ptr, device_lib.external_control_def_t* _Src) { }
	internal static void lkn(std.gv* _Ptr, std.gv* _Src) { }
	internal static void iuw(std.aoh* _First, std.aoh* _Last, std.aoh* _Dest, std.ape* _Al) { }
	internal static void izq(std.aom* _This, std.aoi* _Dest, std.aoj _Arg) { }
	internal static void ikh(std.hi* _This, std.abb* _Result, std.gv* _Keyval) { }
	internal static void iko(std.ll* _This, std.abf* _Result, std.gv* _Keyval) { }

	// Key comparison and lookups: the stand-in's containers hold no keys.
	internal static int hoj(std.gv* _Left, std.gv* _Right) { return 0; }
	internal static void* iai(std.alt* _This, std.gv* _Keyval) { return null; }
	internal static void* img(std.adu* _This, std.gv* _Keyval) { return null; }
	internal static void* imi(std.lb* _This, std.gv* _Keyval) { return null; }
	internal static std.anx* ihg(std.anz* _This, long _Arg1, long _Arg2) { return null; }
	internal static std.apf* iwz(std.aoy* _This, long _Arg1, long _Arg2) { return null; }
}
