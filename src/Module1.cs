/*
 * Bridges a managed burner wrapper to a native disc-burning engine, and carries the C++ runtime
 * plumbing the assembly needs to start and stop in each application domain. Native entry points
 * are declared as static externs. The helpers below read and write native structs by byte offset,
 * convert them into managed objects such as FileEntry and FileDateTime, and release native vectors
 * through Allocate and Deallocate, which must be used as a pair. Native callbacks reach the
 * managed Burner through a GCHandle kept in the first 32-bit word of the callback block, and raise
 * its events with that same object as sender. Start-up and shutdown share the static progress
 * flags, DomainCount, a reference-counted lock object and the exit lists.
 * InitializeLanguageSupport raises DomainCount, and DomainUnload or Cleanup lowers it again; the
 * domain that brings it to zero tears down the default domain.
 */
using CrtImplementationDetails;
using BelnoVex;
using InternetDBGUI;
using NewSDK;
using DialogResult = BelnoVex.InternetDBGUI.DialogResult;
using FoxBurner = BelnoVex.NewSDK.FoxBurner;
using std;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Start-up progress marker; ResetVtablesProgress sets it back to 0, as the other Reset methods
    /// do for NativeProgress, PerProcessProgress and PerAppDomainProgress. FixedAddressValueType
    /// keeps the address of each of these statics fixed for its lifetime, so native code can hold a
    /// pointer to it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress VtablesProgress;

    /// <summary>
    /// Set to 1 by the first DomainUnload call through Interlocked.Exchange, so later unload
    /// notifications skip teardown; ResetUninitialized clears it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int Uninitialized;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress NativeProgress;

    /// <summary>
    /// DomainUnload tears anything down only while this is nonzero; ResetInitialized sets it back
    /// to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int Initialized;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress PerProcessProgress;

    /// <summary>
    /// Read by IsNativeInitPending: in the default domain, native start-up also counts as pending
    /// when it was not started from managed code and the startup state is still 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool IsDefaultDomain;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress PerAppDomainProgress;

    /// <summary>
    /// End of the per-domain exit list; _initatexit_app_domain sets it equal to the begin pointer,
    /// which marks the list as empty.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value for the shared lock object, or null when there is none; GetLockHandle
    /// turns it back into a GCHandle.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* LockHandle;

    /// <summary>
    /// Number of outstanding lock references. AddLockReference resets it to 0 when it creates a new
    /// lock object, and RemoveLockReference frees the object when the count drops back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int LockCount;

    /// <summary>
    /// Capacity of the per-domain exit list in slots: 32 after _initatexit_app_domain, which
    /// matches the 128-byte block at 4 bytes per slot.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Start of the per-domain exit list, stored in the encoded form returned by EncodePointer, so
    /// it has to pass through DecodePointer before it is dereferenced.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Windows API that reverses EncodePointer. Pointers stored in encoded form, such as the
    /// exit-list begin pointers, must go through it before use.
    /// </summary>
    [DllImport("KERNEL32.dll")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Windows API that transforms a pointer with a process-specific value. Both _initatexit
    /// methods store their list begin pointer in this form.
    /// </summary>
    [DllImport("KERNEL32.dll")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// Declared without DllImport. MethodImplOptions.Unmanaged marks it as native code, and
    /// PreserveSig passes the native return value back as is, with no HRESULT conversion.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void jn(KConfigContainer* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe KCriticalSection* jo(KCriticalSection* p0, [MarshalAs(UnmanagedType.U1)] bool p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void jp(KCriticalSection* p0);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DialogResult* jq(DialogResult* p0, int p1, DatabaseEntry* p2);

    /// <summary>
    /// This and the neighbouring __Cxx imports come from the C++ exception-handling runtime in
    /// msvcrt and use the Cdecl convention; _CxxThrowException below is the one declared StdCall.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ITagProvider* jr();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe KThread* js(KThread* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void jt(KThread* p0);

    /// <summary>
    /// Bound to the engine export delete_sized through EntryPoint; Deallocate uses the
    /// single-argument overload that follows instead.
    /// </summary>
    [DllImport("engine", EntryPoint = "delete_sized")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, uint p1);

    /// <summary>
    /// Deallocate releases every block through this overload, whether the block is plain or
    /// aligned, after recovering the raw address for aligned blocks.
    /// </summary>
    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CallBacks* ju(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void jv(CallBacks* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ILogger* jw(CallBacks* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DatabaseEntry* fl(DatabaseEntry* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe KString* jx(KString* p0, KString* p1, KString* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe KString* jy(KString* p0, sbyte* p1);

    /// <summary>
    /// Each overload of jy is bound to its own export through EntryPoint: jy_copy for a KString
    /// source and jy_wide for the char* form further down, while the other forms use the plain
    /// name.
    /// </summary>
    [DllImport("engine", EntryPoint = "jy_copy")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe KString* jy(KString* p0, KString* p1);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe KString* jy(KString* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void jz(KString* p0);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* ka(KString* p0);

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void kb(sbyte* p0);

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void kc();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DatabaseEntryHead* kd(DatabaseEntryHead* p0, DatabaseEntryHead* p1);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IMatchParam* CreateMatchParam(FoxBurner* p0, int p1);

    /// <summary>
    /// Allocator behind Allocate. The verbatim identifier is needed because new is a C# keyword,
    /// and EntryPoint maps it to the export named new. Allocate treats a null return as failure.
    /// </summary>
    [DllImport("engine", EntryPoint = "new")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ke(void* p0, uint p1);

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

    /// <summary>
    /// Standard C allocation from msvcrt; a block from malloc goes back through free, not through
    /// the engine's delete.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* malloc(uint p0);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kf(DialogResult* p0);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DatabaseEntry* kg(DialogResult* p0, DatabaseEntry* p1);

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetTmpPath(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* kh(uint p0);

    /// <summary>
    /// Returns a one-byte sbyte rather than a marshalled bool, so a result must be tested against
    /// zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte IsValidVideoTsFolder(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SetVCDKeyHandler(int p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SetVCDTimeOutHandler(int p0, int p1, int p2);

    /// <summary>
    /// Standard C copy of at most p2 wide characters. A source shorter than p2 is padded with
    /// zeros; a source of p2 characters or more leaves the destination without a terminator.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* wcsncpy(char* p0, char* p1, uint p2);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FoxBurner* ki(FoxBurner* p0);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void kj(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kk(FoxBurner* p0, char* p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kl(FoxBurner* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int km(FoxBurner* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kn(FoxBurner* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ko(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kp(FoxBurner* p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kq(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kr(FoxBurner* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ks(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kt(FoxBurner* p0, SDirToAdd* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ku(FoxBurner* p0, SFileToAdd* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kv(FoxBurner* p0, SDirToCreate* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kw(FoxBurner* p0, SFileToRename* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kx(FoxBurner* p0, SDirToRename* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ky(FoxBurner* p0, SFileToRemove* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kz(FoxBurner* p0, SDirToRemove* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int la(FoxBurner* p0, char* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lb(FoxBurner* p0, KString* p1, SFileDateTime* p2, SFileDateTime* p3, SFileDateTime* p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lc(FoxBurner* p0, KString* p1, void* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ld(FoxBurner* p0, KString* p1, SFileEntry* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int le(FoxBurner* p0, SRAWTrackToAdd* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lf(FoxBurner* p0, int p1, int p2, void** p3, int p4);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void lg(FoxBurner* p0, void* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lh(FoxBurner* p0, void* p1, SUDFVolumeInfo* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int li(FoxBurner* p0, void* p1, SISOVolumeInfo* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lj(FoxBurner* p0, void* p1, SBootVolumeInfo* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lk(FoxBurner* p0, void* p1, KString* p2, void** p3);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ll(FoxBurner* p0, void* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lm(FoxBurner* p0, void* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ln(FoxBurner* p0, void* p1, int p2, SFileEntry* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lo(FoxBurner* p0, void* p1, KString* p2, SFileAllocationTable* p3, int* p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lp(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lq(FoxBurner* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lr(FoxBurner* p0, bool* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ls(FoxBurner* p0, double* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lt(FoxBurner* p0, SFileAudioProperty* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lu(FoxBurner* p0, KString* p1, double* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lv(FoxBurner* p0, KString* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lw(FoxBurner* p0, KString* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lx(FoxBurner* p0, short p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ly(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lz(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ma(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mb(FoxBurner* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mc(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int md(FoxBurner* p0);

    /// <summary>
    /// The char argument is marshalled as U2, an unsigned 16-bit value that matches a native wide
    /// character; mf, mg and mh are declared the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int me(FoxBurner* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mf(FoxBurner* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mg(FoxBurner* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mh(FoxBurner* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mi(FoxBurner* p0, KString* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mj(FoxBurner* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mk(FoxBurner* p0, KString* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ml(FoxBurner* p0, KString* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mm(FoxBurner* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mn(FoxBurner* p0, int p1, char* p2, char* p3, char* p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mo(FoxBurner* p0, int p1, SExtendedDeviceInformation* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mp(FoxBurner* p0, int p1, long* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mq(FoxBurner* p0, int p1, int* p2);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mr(FoxBurner* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mt(FoxBurner* p0, int p1, long p2, bool* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mu(FoxBurner* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mv(FoxBurner* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mw(FoxBurner* p0, int p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mx(FoxBurner* p0, int p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int my(FoxBurner* p0, int p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mz(FoxBurner* p0, int p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int na(FoxBurner* p0, int p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nb(FoxBurner* p0, int p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nc(FoxBurner* p0, int p1, float* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nd(FoxBurner* p0, int p1, SSpeed* p2, int* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ne(FoxBurner* p0, int p1, SSpeed* p2, int* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nf(FoxBurner* p0, a.ar* p1, int* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ng(FoxBurner* p0, int p1, bool* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nh(FoxBurner* p0, int p1, SMediumInfo* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ni(FoxBurner* p0, int p1, int p2, SSessionInfo* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nj(FoxBurner* p0, int p1, int p2, int* p3, int* p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nk(FoxBurner* p0, int p1, int p2, char* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nl(FoxBurner* p0, int p1, int p2, STrackInfo* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nm(FoxBurner* p0, int p1, int p2, sbyte* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nn(FoxBurner* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int no(FoxBurner* p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int np(FoxBurner* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nq(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nr(FoxBurner* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ns(FoxBurner* p0, SDiskCopyOptions* p1);

    /// <summary>
    /// SCreateImageParams is passed by value here, not by pointer like the other option structs; nu
    /// passes SAudioGrabbingParams the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nt(FoxBurner* p0, SCreateImageParams p1, sbyte p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nu(FoxBurner* p0, SAudioGrabbingParams p1, short p2, KString* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nv(FoxBurner* p0, int p1, int p2, int p3, sbyte p4, void* p5, int p6);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nw(FoxBurner* p0, int p1, short p2, KString* p3, int p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nx(FoxBurner* p0, short* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ny(FoxBurner* p0, void* p1, KString* p2, KString* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int nz(FoxBurner* p0, void* p1, KString* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int oa(FoxBurner* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ob(FoxBurner* p0, KString* p1, SOptions* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int oc(FoxBurner* p0, KString* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int od(FoxBurner* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int oe(FoxBurner* p0, bool* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int of(FoxBurner* p0, int p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int og(FoxBurner* p0, int p1, int p2, KString* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int oh(FoxBurner* p0, int p1, int p2, int p3, KString* p4);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int oi(FoxBurner* p0, int p1);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int oj(FoxBurner* p0, DatabaseEntry* p1, int* p2);

    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ok(FoxBurner* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ol(FoxBurner* p0, int p1, int p2, KString* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int om(FoxBurner* p0, int p1, int p2, int* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int oo(FoxBurner* p0, int p1, int p2, int p3, KString* p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int op(FoxBurner* p0, int p1, int p2, int p3, int* p4);

    /// <summary>
    /// Pairs with SetTmpPath; both exchange the path through a wide-character buffer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetTmpPath(char* p0);

    [DllImport("engine", EntryPoint = "jy_wide")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe KString* jy(KString* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe KString* pm(KString* p0, char* p1);

    /// <summary>
    /// The return value is marshalled as U2 so that the native 16-bit character maps directly onto
    /// a C# char.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U2)]
    internal static extern unsafe char pn(KString* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int po(LanguageManager* p0, KString* p1, KString* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int pp(LanguageManager* p0, KString* p1, KString* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe KString* pq(LanguageManager* p0, KString* p1, int p2);

    /// <summary>
    /// Standard C byte-string copy with the same padding and missing-terminator rules as wcsncpy
    /// above.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int pr(FoxBurner* p0, SOptions* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ps(FoxBurner* p0, SOptions* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int pt(FoxBurner* p0, SISOInfoEx* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int pu(FoxBurner* p0, SISOInfoEx* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int pv(FoxBurner* p0, SUDFOptionsEx* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int pw(FoxBurner* p0, SUDFOptionsEx* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int px(FoxBurner* p0, SBootInfoEx* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int py(FoxBurner* p0, SBootInfoEx* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int pz(FoxBurner* p0, SCompressEncryptInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int qa(FoxBurner* p0, SCompressEncryptInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int qb(FoxBurner* p0, SDVDVideoOptions* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int qc(FoxBurner* p0, SDVDVideoOptions* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* qd(KString* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ke(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// CRT shutdown that does not end the process; NativeExit calls it only while CrtExitPending is
    /// set.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    /// <summary>
    /// Windows API that suspends the calling thread for p0 milliseconds.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    /// <summary>
    /// Placement form of delete. The storage belongs to the caller, so nothing is released here.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    internal static unsafe void* Allocate(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
    {
        // A zero count allocates nothing and returns null, whatever the element size.
        if (_Count == 0u)
        {
            return null;
        }

        // Overflow guard for the byte count. Example: _Sz 4 and _Count 0x40000000 give
        // uint.MaxValue / 4 = 0x3FFFFFFF, which is below the count, so kc is called.
        if (uint.MaxValue / _Sz < _Count)
        {
            kc();
        }

        void* ptr;
        uint size = _Count * _Sz;
        // The 4096-byte threshold is the same one Deallocate uses to decide whether a back-pointer
        // header is present.
        if (_Try_aligned_allocation && 4096u <= size)
        {
            uint raw;
            // Room for 31 bytes of alignment slack plus a 4-byte slot holding the raw pointer. If
            // the addition wraps, the result is not larger than size, and kc is called.
            uint paddedSize = size + 35u;
            if (paddedSize <= size)
            {
                kc();
            }

            // The raw block address is handled as a 32-bit value; both the rounding below and the
            // stored back-pointer are 4 bytes wide.
            raw = (uint)@new(paddedSize);
            // A null block is reported as an invalid parameter, not returned to the caller.
            if (raw == 0u)
            {
                _invalid_parameter_noinfo_noreturn();
            }

            // Adds 35 and clears the low 5 bits, which gives the next 32-byte boundary at least 4
            // bytes past raw; raw is then written into the 4 bytes just below it. Example: raw
            // 0x10004 becomes 0x10027, rounded down to 0x10020, a gap of 28. Raw 0x1001C gives a
            // gap of 4 and raw 0x1001D a gap of 35, the two ends of the range Deallocate accepts.
            ptr = (void*)((raw + 35u) & 0xFFFFFFE0u);
            *(int*)((byte*)ptr - 4) = (int)raw;
        }
        else
        {
            // Small or unaligned requests go straight to @new, with no header in front of the
            // block.
            ptr = @new(size);
            if (ptr == null)
            {
                _invalid_parameter_noinfo_noreturn();
            }
        }

        return ptr;
    }

    /// <summary>
    /// Releases a block from Allocate, given the same count and element size. For 4096 bytes or
    /// more it checks the aligned layout and recovers the raw pointer stored below _Ptr before
    /// calling delete. Smaller blocks are passed to delete unchanged.
    /// </summary>
    internal static unsafe void Deallocate(void* _Ptr, uint _Count, uint _Sz)
    {
        // The same overflow test as in Allocate; a count whose byte size does not fit in 32 bits
        // is reported as an invalid parameter.
        if (_Count > uint.MaxValue / _Sz)
        {
            _invalid_parameter_noinfo_noreturn();
        }

        if (4096u <= _Count * _Sz)
        {
            // An aligned block always starts on a 32-byte boundary, so a pointer with any of its
            // low five bits set is rejected.
            if (((nuint)_Ptr & 0x1F) != 0)
            {
                _invalid_parameter_noinfo_noreturn();
            }

            // Reads the back-pointer that Allocate stored 4 bytes below the aligned address; it
            // must lie below _Ptr.
            uint raw = (uint)(*(int*)((byte*)_Ptr - 4));
            if (raw >= (uint)_Ptr)
            {
                _invalid_parameter_noinfo_noreturn();
            }

            // Allocate leaves a gap of 4 to 35 bytes between raw and _Ptr, and anything outside
            // that range is rejected. Example: _Ptr 0x10020 with raw 0x10004 gives a gap of 28,
            // which passes both checks.
            uint gap = (uint)((int)(uint)_Ptr - (int)raw);
            if (4u > gap)
            {
                _invalid_parameter_noinfo_noreturn();
            }

            if (gap > 35u)
            {
                _invalid_parameter_noinfo_noreturn();
            }

            // The raw address is what @new returned, so that is the address delete receives.
            _Ptr = (void*)raw;
        }

        delete(_Ptr);
    }

    /// <summary>
    /// Runs fi on the DatabaseEntry embedded 4 bytes into the DialogResult; the first 4 bytes are
    /// not touched.
    /// </summary>
    internal static unsafe void DestroyDialogResult(DialogResult* me)
    {
        fi((DatabaseEntry*)((byte*)me + 4));
    }

    /// <summary>
    /// Frees a vector of 4-byte elements stored as three 32-bit words: begin at offset 0, last at 4
    /// and capacity end at 8. The count passed to Deallocate is the capacity, (end - begin) / 4.
    /// Example: begin 0x1000 and end 0x1010 give 4 elements, 16 bytes, which go through the plain
    /// delete path. Zeroing all three words afterwards turns a second call into a no-op.
    /// </summary>
    internal static unsafe void TidyVector(std.vector* me)
    {
        uint begin = (uint)(*(int*)me);
        // A null begin means no storage was ever allocated, so the vector is left as it is.
        if (begin != 0)
        {
            Deallocate((void*)begin, (uint)((int)((uint)(*(int*)((byte*)me + 8)) - begin) >> 2), 4u);
            *(int*)me = 0;
            *(int*)((byte*)me + 4) = 0;
            *(int*)((byte*)me + 8) = 0;
        }
    }

    /// <summary>
    /// Uses the same three-word layout as TidyVector, but with 40-byte elements. It first calls fv
    /// with 0 on each element from begin up to last, then releases the whole capacity. Example: 3
    /// elements in a capacity of 5 give 3 fv calls and then Deallocate(begin, 5, 40), which frees
    /// 200 bytes.
    /// </summary>
    internal static unsafe void TidyTrackVector(std.TrackVector* me)
    {
        FreeDBTrackInformation* track;
        uint begin = (uint)(*(int*)me);
        if (begin != 0)
        {
            FreeDBTrackInformation* end = (FreeDBTrackInformation*)(*(int*)((byte*)me + 4));
            track = (FreeDBTrackInformation*)begin;
            // Only the live elements, from begin up to last, are visited; when begin equals last,
            // fv is not called at all.
            if (end != track)
            {
                do
                {
                    fv(track, 0u);
                    track = (FreeDBTrackInformation*)((byte*)track + 40);
                }
                while (end != track);
            }

            // begin is read from the vector again after the loop, and the capacity is computed
            // from that value.
            begin = (uint)(*(int*)me);
            Deallocate((void*)begin, (uint)((*(int*)((byte*)me + 8) - (int)begin) / 40), 40u);
            *(int*)me = 0;
            *(int*)((byte*)me + 4) = 0;
            *(int*)((byte*)me + 8) = 0;
        }
    }

    /// <summary>
    /// Copies the last pointer, word 4, into the iterator; this is the exclusive bound at which
    /// TidyTrackVector stops.
    /// </summary>
    internal static unsafe std.TrackIterator* VectorEnd(std.TrackVector* vector, std.TrackIterator* result)
    {
        *(int*)result = *(int*)((byte*)vector + 4);
        return result;
    }

    /// <summary>
    /// Copies word 0, the first element's address, into the iterator; for an empty vector it equals
    /// the value VectorEnd gives.
    /// </summary>
    internal static unsafe std.TrackIterator* VectorBegin(std.TrackVector* vector, std.TrackIterator* result)
    {
        *(int*)result = *(int*)vector;
        return result;
    }

    /// <summary>
    /// Zeroes the eleven 32-bit fields and the trailing byte at offset 44, except the field at
    /// offset 32, which starts at 2. Returns the same pointer so the call can be used inside an
    /// expression.
    /// </summary>
    internal static unsafe SFileAudioProperty* InitAudioProperty(SFileAudioProperty* me)
    {
        *(int*)me = 0;
        *(int*)((byte*)me + 4) = 0;
        *(int*)((byte*)me + 8) = 0;
        *(int*)((byte*)me + 12) = 0;
        *(int*)((byte*)me + 16) = 0;
        *(int*)((byte*)me + 20) = 0;
        *(int*)((byte*)me + 24) = 0;
        *(int*)((byte*)me + 28) = 0;
        *(int*)((byte*)me + 32) = 2;
        *(int*)((byte*)me + 36) = 0;
        *(int*)((byte*)me + 40) = 0;
        *(sbyte*)((byte*)me + 44) = 0;
        return me;
    }

    /// <summary>
    /// Fills a 36-byte record: the fields at 0, 4 and 8 start at 1, the field at 12 starts at 4,
    /// and the rest, including the 64-bit value at 28, start at 0. ConvertRawTrack runs this before
    /// it overwrites the fields.
    /// </summary>
    internal static unsafe SRAWTrackToAdd* InitRawTrack(SRAWTrackToAdd* me)
    {
        *(int*)me = 1;
        *(int*)((byte*)me + 4) = 1;
        *(int*)((byte*)me + 8) = 1;
        *(int*)((byte*)me + 12) = 4;
        *(int*)((byte*)me + 16) = 0;
        *(int*)((byte*)me + 20) = 0;
        *(int*)((byte*)me + 24) = 0;
        *(long*)((byte*)me + 28) = 0L;
        return me;
    }

    /// <summary>
    /// Writes single-byte fields only: offsets 0, 3, 4 and 23 become 1, offset 5 becomes 20, and
    /// offsets 1, 2 and 6 become 0. Bytes 7 to 22 are never written, so they keep whatever the
    /// caller's buffer held.
    /// </summary>
    internal static unsafe SDiskCopyOptions* InitDiskCopyOptions(SDiskCopyOptions* me)
    {
        *(sbyte*)me = 1;
        *(sbyte*)((byte*)me + 1) = 0;
        *(sbyte*)((byte*)me + 2) = 0;
        *(sbyte*)((byte*)me + 3) = 1;
        *(sbyte*)((byte*)me + 3 + 1) = 1;
        *(sbyte*)((byte*)me + 3 + 2) = 20;
        *(sbyte*)((byte*)me + 3 + 3) = 0;
        *(sbyte*)((byte*)me + 23) = 1;
        return me;
    }

    /// <summary>
    /// Returns a zero-terminated copy of ms in memory obtained from kh. The text is converted with
    /// the system ANSI code page by Marshal.StringToHGlobalAnsi, and the temporary HGlobal buffer
    /// is freed after the copy. Any exception yields null.
    /// </summary>
    internal static unsafe sbyte* to_string_utf8(string ms)
    {
        sbyte* result = null;
        try
        {
            IntPtr hglobal = Marshal.StringToHGlobalAnsi(ms);
            sbyte* source = (sbyte*)hglobal.ToPointer();
            sbyte* end = source;
            // Scans to the terminator to size the copy; the length plus one includes the
            // terminator. Example: "abc" gives end - source = 3 and a 4-byte request to kh.
            for (; *end != 0; end++)
            {
            }

            sbyte* copy = (sbyte*)kh((uint)((int)end - (int)source + 1));
            result = copy;
            sbyte* from = source;
            // The copy loop writes each byte at the same distance from copy as it was read from
            // source, using this fixed offset, and stops once the zero byte has been copied.
            int offset = (int)copy - (int)source;
            sbyte c;
            do
            {
                c = *from;
                *(sbyte*)((nint)offset + (nint)from) = c;
                from++;
            }
            while (c != 0);

            Marshal.FreeHGlobal(hglobal);
        }
        catch (Exception)
        {
            result = null;
        }

        return result;
    }

    /// <summary>
    /// Reads a native file entry by byte offset. Three wide-character strings of 520 bytes, or 260
    /// characters, each sit at 0, 520 and 1040. They are followed by a 32-bit address at 1560, a
    /// 64-bit size at 1564, the modification time at 1572, a 32-bit attribute word at 1586, the
    /// creation time at 1590, the access time at 1604 and a user pointer at 1618. Each field starts
    /// exactly where the previous one ends, so the native layout has no padding.
    /// </summary>
    internal static unsafe FileEntry SFileEntryToFileEntry(SFileEntry* sFileEntry)
    {
        FileEntry fileEntry = new FileEntry();
        fileEntry.Name = to_string_t((char*)sFileEntry);
        fileEntry.Path = to_string_t((char*)((byte*)sFileEntry + 520));
        fileEntry.Origin = to_string_t((char*)((byte*)sFileEntry + 1040));
        fileEntry.Address = *(int*)((byte*)sFileEntry + 1560);
        fileEntry.Size = *(long*)((byte*)sFileEntry + 1564);
        fileEntry.Attributes = (FileAttributes)(*(int*)((byte*)sFileEntry + 1586));
        // All three date fields are built with the FileDateTime constructor that takes an
        // SFileDateTime pointer, not with ConvertDateTime.
        fileEntry.DateTime = new FileDateTime((SFileDateTime*)((byte*)sFileEntry + 1572));
        fileEntry.CreationTime = new FileDateTime((SFileDateTime*)((byte*)sFileEntry + 1590));
        fileEntry.AccessTime = new FileDateTime((SFileDateTime*)((byte*)sFileEntry + 1604));
        // The user pointer is copied as is, so the FileEntry holds the same native address as the
        // source entry.
        fileEntry.UserParam = *(void**)((byte*)sFileEntry + 1618);
        return fileEntry;
    }

    /// <summary>
    /// Engine progress callback. The first word of the callback block is the GCHandle of the owning
    /// Burner, so the block is read as a BurnerHandle to find the target, and the same object is
    /// passed as sender. The five values are forwarded unchanged in ProcessEventArgs.
    /// </summary>
    internal static unsafe void OnProcess(float fPercent, float fDeviceBuffer, float fCache, double dBytesWritten, double dImageSize, _Callbacks* pCallbacks)
    {
        GetBurner((BurnerHandle*)pCallbacks).Fire_ProcessEvent(GetSender((BurnerHandle*)pCallbacks), new ProcessEventArgs(fPercent, fDeviceBuffer, fCache, dBytesWritten, dImageSize));
    }

    /// <summary>
    /// Raises FinalizeEvent on the owning Burner with EventArgs.Empty; no data from the engine is
    /// passed on.
    /// </summary>
    internal static unsafe void OnFinalize(_Callbacks* pCallbacks)
    {
        GetBurner((BurnerHandle*)pCallbacks).Fire_FinalizeEvent(GetSender((BurnerHandle*)pCallbacks), EventArgs.Empty);
    }

    /// <summary>
    /// Raises JobDoneEvent in the same way, with no payload.
    /// </summary>
    internal static unsafe void OnJobDone(_Callbacks* pCallbacks)
    {
        GetBurner((BurnerHandle*)pCallbacks).Fire_JobDoneEvent(GetSender((BurnerHandle*)pCallbacks), EventArgs.Empty);
    }

    /// <summary>
    /// Raises StartVerifyEvent in the same way, with no payload.
    /// </summary>
    internal static unsafe void OnStartVerify(_Callbacks* pCallbacks)
    {
        GetBurner((BurnerHandle*)pCallbacks).Fire_StartVerifyEvent(GetSender((BurnerHandle*)pCallbacks), EventArgs.Empty);
    }

    /// <summary>
    /// Forwards the engine's error count unchanged in VerifyDoneEventArgs.
    /// </summary>
    internal static unsafe void OnVerifyDone(int nNumErrors, _Callbacks* pCallbacks)
    {
        GetBurner((BurnerHandle*)pCallbacks).Fire_VerifyDoneEvent(GetSender((BurnerHandle*)pCallbacks), new VerifyDoneEventArgs(nNumErrors));
    }

    /// <summary>
    /// pUserData is used the same way as the callback block in the other handlers: its first word
    /// holds the Burner handle. The wide file name is converted to a managed string before the
    /// event is raised.
    /// </summary>
    internal static unsafe void OnBurnFile(char* pcFileName, _Callbacks* pUserData)
    {
        GetBurner((BurnerHandle*)pUserData).Fire_BurnFileEvent(GetSender((BurnerHandle*)pUserData), new BurnFileEventArgs(to_string_t(pcFileName)));
    }

    /// <summary>
    /// Converts both native entries with SFileEntryToFileEntry, raises the comparison event, and
    /// maps its bool result to 1 for true or 0 for false for the native caller.
    /// </summary>
    internal static unsafe sbyte OnCompareFilesForArrangement(SFileEntry* pFile1, SFileEntry* pFile2, _Callbacks* pCallbacks)
    {
        CompareFilesForArrangementEventArgs e = new CompareFilesForArrangementEventArgs(SFileEntryToFileEntry(pFile1), SFileEntryToFileEntry(pFile2));
        return (sbyte)(GetBurner((BurnerHandle*)pCallbacks).Fire_CompareFilesForArrangementEvent(GetSender((BurnerHandle*)pCallbacks), e) ? 1 : 0);
    }

    /// <summary>
    /// Copies a managed RawTrack into the native record after resetting it with InitRawTrack. The
    /// offsets are Number 0, Index 4, Format 8, DataTypeMask 12, IgnoreDataMask 16, StartAddress
    /// 20, Length 24, and the 64-bit Offset 28.
    /// </summary>
    internal static unsafe SRAWTrackToAdd* ConvertRawTrack(SRAWTrackToAdd* cRawTrackToAdd, RawTrack rawTrackToAdd)
    {
        InitRawTrack(cRawTrackToAdd);
        *(int*)((byte*)cRawTrackToAdd + 12) = (int)rawTrackToAdd.DataTypeMask;
        *(int*)((byte*)cRawTrackToAdd + 8) = (int)rawTrackToAdd.Format;
        *(int*)((byte*)cRawTrackToAdd + 16) = (int)rawTrackToAdd.IgnoreDataMask;
        *(int*)((byte*)cRawTrackToAdd + 4) = rawTrackToAdd.Index;
        *(int*)((byte*)cRawTrackToAdd + 24) = rawTrackToAdd.Length;
        *(int*)cRawTrackToAdd = rawTrackToAdd.Number;
        *(long*)((byte*)cRawTrackToAdd + 28) = rawTrackToAdd.Offset;
        *(int*)((byte*)cRawTrackToAdd + 20) = rawTrackToAdd.StartAddress;
        return cRawTrackToAdd;
    }

    /// <summary>
    /// Treats the first 32-bit word as a GCHandle and returns its target cast to Burner; a null
    /// target gives null. A zero word, such as one left by FreeBurnerHandle, makes the GCHandle
    /// conversion throw InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe BelnoVex.Burner GetBurner(BurnerHandle* Data)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)Data);
        return (BelnoVex.Burner)handle.Target;
    }

    /// <summary>
    /// Performs the same lookup as GetBurner, so the sender passed with each event is the Burner
    /// itself.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe BelnoVex.Burner GetSender(BurnerHandle* Data)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)Data);
        return (BelnoVex.Burner)handle.Target;
    }

    /// <summary>
    /// Frees the handle and zeroes the word. After that, GetBurner, GetSender or a second free on
    /// the same block fail on the zero handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeBurnerHandle(BurnerHandle* Data)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)Data);
        handle.Free();
        *(int*)Data = 0;
    }

    /// <summary>
    /// Allocates a new handle to the same Burner instead of sharing the source handle, so source
    /// and destination each own one handle, and each must be freed with FreeBurnerHandle.
    /// </summary>
    [SpecialName]
    internal static unsafe BurnerHandle* CopyBurnerHandle(BurnerHandle* Data, BurnerHandle* value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)value);
        IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
        *(int*)Data = (int)copy.ToPointer();
        return Data;
    }

    /// <summary>
    /// Allocates a handle whose target is null and stores it in the block, so GetBurner on the
    /// block returns null until a target is set.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe BurnerHandle* InitBurnerHandle(BurnerHandle* me)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)me = (int)intPtr.ToPointer();
        return me;
    }

    /// <summary>
    /// Destroying an int vector only releases its storage; TidyIntVector uses the same layout and
    /// arithmetic as TidyVector.
    /// </summary>
    internal static unsafe void DestroyIntVector(std.IntVector* me)
    {
        TidyIntVector(me);
    }

    internal static unsafe void TidyIntVector(std.IntVector* me)
    {
        uint begin = (uint)(*(int*)me);
        if (begin != 0)
        {
            Deallocate((void*)begin, (uint)((int)((uint)(*(int*)((byte*)me + 8)) - begin) >> 2), 4u);
            *(int*)me = 0;
            *(int*)((byte*)me + 4) = 0;
            *(int*)((byte*)me + 8) = 0;
        }
    }

    /// <summary>
    /// Reads six single bytes: year at 0, month 1, day 2, hour 3, minute 4 and second 5. Each byte
    /// is cast to sbyte, so a stored value above 127 becomes negative; for example, 200 reads as
    /// -56.
    /// </summary>
    internal static unsafe FileDateTime ConvertDateTime(SFileDateTime* cDateTime)
    {
        FileDateTime fileDateTime = new FileDateTime();
        fileDateTime.Day = (sbyte)(*((byte*)cDateTime + 2));
        fileDateTime.Hour = (sbyte)(*((byte*)cDateTime + 3));
        fileDateTime.Minute = (sbyte)(*((byte*)cDateTime + 4));
        fileDateTime.Month = (sbyte)(*((byte*)cDateTime + 1));
        fileDateTime.Second = (sbyte)(*((byte*)cDateTime + 5));
        fileDateTime.Year = (sbyte)(*(byte*)cDateTime);
        return fileDateTime;
    }

    /// <summary>
    /// The reverse of the reader above, writing the same offsets. The cast to byte keeps the low 8
    /// bits, so -56 is stored back as 200.
    /// </summary>
    internal static unsafe void ConvertDateTime(SFileDateTime* cDateTime, FileDateTime pDateTime)
    {
        *((byte*)cDateTime + 2) = (byte)pDateTime.Day;
        *((byte*)cDateTime + 3) = (byte)pDateTime.Hour;
        *((byte*)cDateTime + 4) = (byte)pDateTime.Minute;
        *((byte*)cDateTime + 1) = (byte)pDateTime.Month;
        *((byte*)cDateTime + 5) = (byte)pDateTime.Second;
        *(byte*)cDateTime = (byte)pDateTime.Year;
    }

    /// <summary>
    /// Wraps both the original load failure and the exception raised while cleaning up after it;
    /// Cleanup calls this so that neither exception is lost.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// InitializeLanguageSupport reports failures through this overload, using the message
    /// currently held in the language-support string handle.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// InitializeUninitializer registers DomainUnload through this call.
    /// </summary>
    internal static void RegisterUnloadHandler(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Copies the native GUID layout into System.Guid in the same field order: a 32-bit value, two
    /// 16-bit values and eight single bytes.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid ToGuid(_GUID* guid)
    {
        return new Guid((uint)(*(int*)guid), *(ushort*)((byte*)guid + 4), *(ushort*)((byte*)guid + 6), *((byte*)guid + 8), *((byte*)guid + 9), *((byte*)guid + 10), *((byte*)guid + 11), *((byte*)guid + 12), *((byte*)guid + 13), *((byte*)guid + 14), *((byte*)guid + 15));
    }

    /// <summary>
    /// Returns true only when the stored reason is above 1; the values 0 and 1 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        return __scrt_native_dllmain_reason > 1u;
    }

    [SecuritySafeCritical]
    internal static unsafe int ExitCallback(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeInitPending()
    {
        // Native init is pending if start-up was requested and native code is not initialized, or,
        // in the default domain, it was not started from managed code and startup has not begun.
        return (GetStartupFlag() && !NativeInitialized) || (IsDefaultDomain && !NativeInitStartedFromManaged && __scrt_current_native_startup_state == 0);
    }

    /// <summary>
    /// Reports NativeStartupRequested, which IsNativeInitPending combines with NativeInitialized.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetStartupFlag()
    {
        return NativeStartupRequested;
    }

    /// <summary>
    /// Each Reset method sets one start-up flag or progress value back to its initial 0 or false.
    /// </summary>
    internal static void ResetInitialized()
    {
        Initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        Uninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        IsDefaultDomain = false;
    }

    internal static void ResetPerAppDomainProgress()
    {
        PerAppDomainProgress = 0;
    }

    internal static void ResetPerProcessProgress()
    {
        PerProcessProgress = 0;
    }

    internal static void ResetVtablesProgress()
    {
        VtablesProgress = 0;
    }

    internal static void ResetNativeProgress()
    {
        NativeProgress = 0;
    }

    /// <summary>
    /// Stores this stage's failure text in the language-support handle before doing the work, so
    /// any later report built from GetHandleString names this stage.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(LanguageSupport* pLanguageSupport)
    {
        SetHandleString((StringHandle*)pLanguageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeProcessExitList();
    }

    /// <summary>
    /// Stores the unload-registration failure text first, then registers DomainUnload, so a failure
    /// during registration is reported with this message.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(LanguageSupport* pLanguageSupport)
    {
        SetHandleString((StringHandle*)pLanguageSupport, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(new EventHandler(DomainUnload));
    }

    /// <summary>
    /// DomainUnload and Cleanup both run the exit callbacks here before deciding whether the
    /// default domain is torn down.
    /// </summary>
    [SecurityCritical]
    internal static void RunAppExitCallbacks()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal static unsafe int NativeExit(void* cookie)
    {
        // The exit callbacks run before the flags are reset. _cexit runs only when CrtExitPending is
        // set, and the startup state then returns to 0 so a later load can start again.
        _exit_callback();
        NativeInitialized = false;
        if (CrtExitPending)
        {
            _cexit();
            __scrt_current_native_startup_state = 0;
            CrtExitPending = false;
        }

        NativeInitStartedFromManaged = false;
        return 0;
    }

    /// <summary>
    /// Unload handler registered by InitializeUninitializer. It does nothing until Initialized is
    /// nonzero, and it tears down at most once per domain.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object sender, EventArgs e)
    {
        // Interlocked.Exchange lets only the first call through; later notifications find
        // Uninitialized already at 1 and return.
        if (Initialized != 0 && Interlocked.Exchange(ref Uninitialized, 1) == 0)
        {
            // Only the last domain to leave, the one that takes the shared count to zero, runs
            // UninitializeDefaultDomain.
            bool isLastDomain = Interlocked.Decrement(ref DomainCount) == 0;
            RunAppExitCallbacks();
            if (isLastDomain)
            {
                UninitializeDefaultDomain();
            }
        }
    }

    /// <summary>
    /// Undoes the DomainCount increment made by InitializeLanguageSupport after a failed load. It
    /// runs the app exit callbacks and, for the last domain, UninitializeDefaultDomain. An
    /// exception during this is rethrown through ThrowNestedModuleLoadException together with the
    /// original failure.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void Cleanup(LanguageSupport* pLanguageSupport, Exception innerException)
    {
        try
        {
            bool isLastDomain = Interlocked.Decrement(ref DomainCount) == 0;
            RunAppExitCallbacks();
            if (isLastDomain)
            {
                UninitializeDefaultDomain();
            }
        }
        catch (Exception ex)
        {
            ThrowNestedModuleLoadException(innerException, ex);
        }
    }

    /// <summary>
    /// The language-support block begins with a string handle. Construction allocates it with a
    /// null target, and DestroyLanguageSupport frees it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe LanguageSupport* ConstructLanguageSupport(LanguageSupport* me)
    {
        InitStringHandle((StringHandle*)me);
        return me;
    }

    [SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(LanguageSupport* me)
    {
        FreeStringHandle((StringHandle*)me);
    }

    /// <summary>
    /// Per-domain start-up entry. It sets a generic failure message, raises DomainCount, and then
    /// runs InitializeCurrentDomain. Any exception becomes a ModuleLoadException carrying the
    /// latest message stored in the handle, which later stages overwrite with their own text.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void InitializeLanguageSupport(LanguageSupport* pLanguageSupport)
    {
        bool countRaised = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleString((StringHandle*)pLanguageSupport, "The C++ module failed to load.\n");
            // The empty try with the increment in finally makes sure the count and countRaised are
            // updated together. This lets the catch block decide reliably whether Cleanup must
            // undo the increment.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref DomainCount);
                countRaised = true;
            }

            InitializeCurrentDomain(pLanguageSupport);
        }
        catch (Exception innerException)
        {
            if (countRaised)
            {
                Cleanup(pLanguageSupport, innerException);
            }

            // GetHandleString returns the last message that was set, so the report names the last
            // stage that stored its text before the failure.
            ThrowModuleLoadException(GetHandleString((StringHandle*)pLanguageSupport), innerException);
        }
    }

    /// <summary>
    /// Returns the handle's target as a string; it is null while no text has been set.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetHandleString(StringHandle* Data)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)Data);
        return (string)handle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle without allocating a new one, so InitStringHandle
    /// must have run first; a zero word makes the GCHandle conversion throw.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe StringHandle* SetHandleString(StringHandle* Data, string value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)Data);
        handle.Target = value;
        return Data;
    }

    /// <summary>
    /// Frees the handle and zeroes the word; GetHandleString or SetHandleString on the block then
    /// fail on the zero handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeStringHandle(StringHandle* Data)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)Data);
        handle.Free();
        *(int*)Data = 0;
    }

    /// <summary>
    /// Allocates a handle with a null target, so SetHandleString can later replace the target in
    /// place.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe StringHandle* InitStringHandle(StringHandle* me)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)me = (int)intPtr.ToPointer();
        return me;
    }

    /// <summary>
    /// Boxes the stored GCHandle as a ValueType, or returns null when no lock handle exists.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueType GetLockHandle()
    {
        if (LockHandle != null)
        {
            return (ValueType)GCHandle.FromIntPtr(new IntPtr(LockHandle));
        }

        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value)
    {
        // The handle is cleared before AllocLockHandle stores the new object, so no stale handle
        // survives.
        LockHandle = null;
        AllocLockHandle(value);
    }

    /// <summary>
    /// GetLockObject reads the object behind the lock handle; a null result tells AddLockReference
    /// to create one.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockCreated()
    {
        return GetLockObject() != null;
    }

    /// <summary>
    /// Creates the lock object on first use and restarts the count at 0, then counts this
    /// reference. Example: with no lock, the first call creates one and leaves LockCount at 1; a
    /// second call leaves it at 2.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AddLockReference()
    {
        if (!IsLockCreated())
        {
            SetLockObject(new object());
            LockCount = 0;
        }

        LockCount++;
    }

    /// <summary>
    /// Pairs with AddLockReference. Example: a count of 2 drops to 1 and the object stays; a count
    /// of 1 reaches 0 and the object is freed.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void RemoveLockReference()
    {
        LockCount--;
        // Dropping the last reference releases the lock object through FreeLockObject.
        if (LockCount == 0)
        {
            FreeLockObject();
        }
    }

    /// <summary>
    /// Takes a reference and reports whether a lock object now exists; ReleaseLock drops that
    /// reference again.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcquireLock()
    {
        AddLockReference();
        return IsLockCreated();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock()
    {
        RemoveLockReference();
    }

    /// <summary>
    /// Sets up the module exit list. The 128 bytes from AllocHGlobal give 32 four-byte slots, which
    /// matches __exit_list_size. The begin pointer is stored encoded, and end starts equal to begin
    /// to mark an empty list. Returns 1 when AcquireLock succeeds and 0 otherwise.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (AcquireLock())
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32u;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Performs the same set-up for the per-domain list, but returns 1 whether or not the lock was
    /// acquired; without the lock, the fields are left as they were.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (AcquireLock())
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }

        return 1;
    }

    /// <summary>
    /// Returns the module of the ThisModule type; ResolveFunction resolves tokens against this
    /// module.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the value of methodToken as a metadata method token in this module, not as an
    /// address. It resolves the token to a RuntimeMethodHandle and returns the native entry point
    /// from GetFunctionPointer.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunction(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
