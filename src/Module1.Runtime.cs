using InternetDBGUI;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using FoxBurner = BelnoVex.NewSDK.FoxBurner;

/// <summary>
/// Module1's members that the rest of the module uses: engine entries, string conversion and the
/// C++ runtime's start-up state. Nothing in a managed build starts that runtime; its members keep
/// their plain meaning for the code that reads them.
/// </summary>
internal partial class Module1
{
    /////////////////////////////////////////////////////////////////
    /// Engine entries
    #region
    /// <summary>
    /// Registers the callback block with the engine.
    /// </summary>
    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetCallbacks(FoxBurner* p0, _Callbacks* p1);

    /// <summary>
    /// Destroys a DatabaseEntry in place.
    /// </summary>
    [DllImport("engine")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fi(DatabaseEntry* p0);

    /// <summary>
    /// Destroys a track record in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fv(FreeDBTrackInformation* p0, uint p1);
    #endregion

    /// <summary>
    /// A zero-terminated UTF-16 native string as a managed string.
    /// </summary>
    internal static unsafe string to_string_t(char* pcText)
    {
        return new string(pcText);
    }

    /////////////////////////////////////////////////////////////////
    /// C++ runtime start-up state
    #region
    internal static bool NativeInitialized;             // native code was initialized by this module
    internal static bool NativeInitStartedFromManaged;  // native initialization was started from managed code
    internal static bool CrtExitPending;                // the C runtime must be shut down with _cexit
    internal static bool NativeStartupRequested;        // the loader asked for native start-up
    internal static int DomainCount;                    // domains that hold the module
    internal static unsafe delegate*<void>* __onexitbegin_m;    // process exit list, encoded
    internal static unsafe delegate*<void>* __onexitend_m;      // its end, encoded
    internal static uint __exit_list_size;              // its capacity
    internal static uint __scrt_native_dllmain_reason;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;

    /// <summary>
    /// Initializes the default domain: its process-wide exit list.
    /// </summary>
    internal static void InitializeProcessExitList()
    {
        _initatexit_m();
    }

    /// <summary>
    /// Initializes the module for the current domain.
    /// </summary>
    internal static unsafe void InitializeCurrentDomain(LanguageSupport* pLanguageSupport)
    {
        IsDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
        if (IsDefaultDomain)
        {
            InitializeDefaultAppDomain(pLanguageSupport);
        }

        _initatexit_app_domain();
        InitializeUninitializer(pLanguageSupport);
        Initialized = 1;
    }

    /// <summary>
    /// Shuts down the default domain after the last domain has left.
    /// </summary>
    internal static unsafe void UninitializeDefaultDomain()
    {
        NativeExit(null);
    }

    internal static unsafe void AllocLockHandle(object value)
    {
        LockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    internal static object GetLockObject()
    {
        ValueType handle = GetLockHandle();
        return handle == null ? null : ((GCHandle)handle).Target;
    }

    internal static unsafe void FreeLockObject()
    {
        ValueType handle = GetLockHandle();
        if (handle != null)
        {
            ((GCHandle)handle).Free();
            LockHandle = null;
        }
    }

    internal static unsafe void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    internal static unsafe void _exit_callback()
    {
        RunExitList(ref __onexitbegin_m, ref __onexitend_m);
    }

    /// <summary>
    /// Calls the functions of an encoded exit list, the last added first, then frees the list.
    /// </summary>
    static unsafe void RunExitList(ref delegate*<void>* pBegin, ref delegate*<void>* pEnd)
    {
        if (pBegin == null)
        {
            return;
        }

        delegate*<void>* begin = (delegate*<void>*)DecodePointer(pBegin);
        delegate*<void>* end = (delegate*<void>*)DecodePointer(pEnd);
        while (--end >= begin)
        {
            (*end)();
        }

        Marshal.FreeHGlobal((IntPtr)begin);
        pBegin = null;
        pEnd = null;
    }
    #endregion
}

enum __scrt_native_startup_state
{
}

/// <summary>
/// The module whose handle resolves method tokens.
/// </summary>
internal class ThisModule
{
}

/// <summary>
/// Calls the registered handlers, the last registered first, when the domain unloads or the process exits.
/// </summary>
internal sealed class ModuleUninitializer : Stack
{
    internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

    private ModuleUninitializer()
    {
        AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
        AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
    }

    internal void AddHandler(EventHandler handler)
    {
        lock (this)
        {
            Push(handler);
        }
    }

    private void SingletonDomainUnload(object source, EventArgs arguments)
    {
        lock (this)
        {
            while (Count > 0)
            {
                ((EventHandler)Pop())(source, arguments);
            }
        }
    }
}

/// <summary>
/// The C++ module failed to load.
/// </summary>
[Serializable]
internal class ModuleLoadException : Exception
{
    internal ModuleLoadException(string message) : base(message)
    {
    }

    internal ModuleLoadException(string message, Exception innerException) : base(message, innerException)
    {
    }
}

/// <summary>
/// A second exception while handling the one that made the module fail to load.
/// </summary>
[Serializable]
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
    internal Exception NestedException;

    internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
    {
        NestedException = nestedException;
    }
}
