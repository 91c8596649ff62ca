/*
 * Links native handle structs to managed objects, and runs the load, unload and exit bookkeeping
 * of a mixed native and managed module. Each handle struct stores a GCHandle as a 64-bit integer
 * in its first eight bytes. Most handle kinds go through AllocEmpty, then Set to retarget, Get to
 * cast the target back, and Free to release and zero the slot; the fast reader and font provider
 * kinds allocate inside Set instead. InitializeNativeModule counts a loader reference in bjr; on
 * failure it releases that reference and throws ModuleLoadException with the text held in the
 * message slot. OnUnloadEvent and ReleaseLoaderRefOnFailure drop that reference and run the exit
 * callbacks, while a reference-counted stored object supplies a lock and gates the allocation of
 * the two exit lists.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using CrtImplementationDetails;
using IDRSNET;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each such static at one address for its lifetime, so native code
	/// holding that address stays valid.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State PrimaryProgressState;

	[FixedAddressValueType]
	internal static bool IsInitialized;

	[FixedAddressValueType]
	internal static Progress.State QuaternaryProgressState;

	[FixedAddressValueType]
	internal static Progress.State SecondaryProgressState;

	/// <summary>
	/// At 0, the next OnUnloadEvent may run its body. The first caller swaps it to 1 atomically,
	/// and ResetUnloadGuard sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadGuard;

	/// <summary>
	/// OnUnloadEvent ignores unload events while this is zero. ResetCallbackCounter returns it to
	/// zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int CallbackCount;

	[FixedAddressValueType]
	internal static Progress.State TertiaryProgressState;

	/// <summary>
	/// Capacity of the app-domain exit list in entries. _initatexit_app_domain sets it to 32 when
	/// it allocates the list.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit list, stored in the form returned by EncodePointer. It equals
	/// __onexitend_app_domain while the list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Number of AcquireReference calls not yet matched by ReleaseReference.
	/// </summary>
	[FixedAddressValueType]
	internal static int ReferenceCount;

	/// <summary>
	/// Raw GCHandle value that GetStoredValueType converts back; null means no handle.
	/// StoreValueObject clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* StoredHandle;

	/// <summary>
	/// Windows EncodePointer masks a pointer with a per-process value. The result must pass through
	/// DecodePointer before it is dereferenced or called.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint="EncodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* EncodePointer(void* Ptr);

	/// <summary>
	/// The C runtime's _cexit runs registered exit routines and flushes streams without ending the
	/// process. OnExitCallback clears bjz after calling it, so a repeat call skips it.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint="_cexit", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	/// <summary>
	/// GCHandle.Alloc(null) makes a Normal handle with no target, so the slot is valid but Get
	/// returns null until SetBinarizeCallbackHandle fills it. The handle's integer value goes into
	/// the first eight bytes of the struct, which is the layout every Get, Set and Free here reads.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe BinarizeCallbackHandle* AllocEmptyBinarizeCallbackHandle(BinarizeCallbackHandle* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. A later Get or Free then converts zero to a GCHandle,
	/// which throws InvalidOperationException instead of touching a freed handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeBinarizeCallbackHandle(BinarizeCallbackHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	/// <summary>
	/// Retargets the existing handle instead of allocating, so the slot value that native code
	/// holds stays the same. AllocEmptyBinarizeCallbackHandle must have filled the slot first.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe BinarizeCallbackHandle* SetBinarizeCallbackHandle(BinarizeCallbackHandle* left, IAdvancedBinarizeCallback right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	/// <summary>
	/// Casts the target back to the interface. It yields null when nothing was set, and throws
	/// InvalidCastException if another type was stored.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe IAdvancedBinarizeCallback GetBinarizeCallback(BinarizeCallbackHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IAdvancedBinarizeCallback)gCHandle.Target;
	}

	/// <summary>
	/// Despeckle handles follow the same cycle: allocate empty, retarget with
	/// SetDespeckleCallbackHandle, read, then free.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe DespeckleCallbackHandle* AllocEmptyDespeckleCallbackHandle(DespeckleCallbackHandle* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeDespeckleCallbackHandle(DespeckleCallbackHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe DespeckleCallbackHandle* SetDespeckleCallbackHandle(DespeckleCallbackHandle* left, IAdvancedDespeckleCallback right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	internal static unsafe IAdvancedDespeckleCallback GetDespeckleCallback(DespeckleCallbackHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IAdvancedDespeckleCallback)gCHandle.Target;
	}

	/// <summary>
	/// Releases the handle that SetFontProviderHandle allocated, then zeroes the slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeFontProviderHandle(FontProviderHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ImagePluginHandle* AllocEmptyImagePluginHandle(ImagePluginHandle* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeImagePluginHandle(ImagePluginHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	/// <summary>
	/// Stores the CBaseImagePlugin that GetImagePlugin later casts back.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ImagePluginHandle* SetImagePluginHandle(ImagePluginHandle* left, CBaseImagePlugin right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe PageSetHandle* AllocEmptyPageSetHandle(PageSetHandle* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreePageSetHandle(PageSetHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe PageSetHandle* SetPageSetHandle(PageSetHandle* left, IPageSet right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe OutputPageHandle* AllocEmptyOutputPageHandle(OutputPageHandle* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeOutputPageHandle(OutputPageHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	/// <summary>
	/// GetOutputPage and GetDocumentOutputPage both read the target set here.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe OutputPageHandle* SetOutputPageHandle(OutputPageHandle* left, CDocumentOutputPage right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	internal static unsafe CDocumentOutputPage GetOutputPage(OutputPageHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (CDocumentOutputPage)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe StreamHandle* AllocEmptyStreamHandle(StreamHandle* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeStreamHandle(StreamHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	/// <summary>
	/// The handle keeps the Stream reachable. Freeing the handle does not close or dispose the
	/// stream.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe StreamHandle* SetStreamHandle(StreamHandle* left, Stream right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	/// <summary>
	/// Unlike the retargeting setters, this allocates a new handle holding right and writes it over
	/// whatever the slot held, so no AllocEmpty call comes first. FreeFastReaderHandle releases it.
	/// </summary>
	internal static unsafe FastReaderHandle* SetFastReaderCallbackHandle(FastReaderHandle* left, IFastReaderCallback right)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(right);
		*(long*)left = val.ToInt64();
		return left;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeFastReaderHandle(FastReaderHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe IFastReaderCallback GetFastReaderCallback(FastReaderHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IFastReaderCallback)gCHandle.Target;
	}

	/// <summary>
	/// Allocates the same way SetFastReaderCallbackHandle does. FreeFontProviderHandle releases it.
	/// </summary>
	internal static unsafe FontProviderHandle* SetFontProviderHandle(FontProviderHandle* left, IFontDataProviderCallback right)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(right);
		*(long*)left = val.ToInt64();
		return left;
	}

	[SecuritySafeCritical]
	internal static unsafe IFontDataProviderCallback GetFontProviderCallback(FontProviderHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IFontDataProviderCallback)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ILineReader GetLineReader(LineReaderHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (ILineReader)gCHandle.Target;
	}

	internal static unsafe int ProcessImagePlugin(CImagePluginHelper* left, IDRS.CImage* argImage, IDRS.CStream* argStream, IDRS.CImageFileFormat.FileFormat fFFileFormat, IDRS.CImageOptions* argImageOptions)
	{
		return 0;
	}

	[SecuritySafeCritical]
	internal static unsafe CBaseImagePlugin GetImagePlugin(ImagePluginHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (CBaseImagePlugin)gCHandle.Target;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe LineReaderHandle* AllocEmptyLineReaderHandle(LineReaderHandle* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeLineReaderHandle(LineReaderHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe LineReaderHandle* SetLineReaderHandle(LineReaderHandle* left, ILineReader right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ResultsParserHandle* AllocEmptyResultsParserHandle(ResultsParserHandle* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeResultsParserHandle(ResultsParserHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ResultsParserHandle* SetResultsParserHandle(ResultsParserHandle* left, IPageResultsParser right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	internal static unsafe IPageResultsParser GetResultsParser(ResultsParserHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IPageResultsParser)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe IPageSet GetPageSet(PageSetHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IPageSet)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe CDocumentOutputPage GetDocumentOutputPage(OutputPageHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (CDocumentOutputPage)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe CProgress GetProgress(ProgressHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (CProgress)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe Stream GetStream(StreamHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (Stream)gCHandle.Target;
	}

	/// <summary>
	/// uint.MaxValue marks __native_dllmain_reason as not yet recorded, and any other value counts
	/// as set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainReasonSet()
	{
		int result;
		if (__native_dllmain_reason == uint.MaxValue)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	/// <summary>
	/// Compares against 1, the Windows DLL_PROCESS_ATTACH code; IsDllMainProcessDetach compares
	/// against 0, DLL_PROCESS_DETACH.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainProcessAttach()
	{
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainProcessDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsVcclrItReasonSet()
	{
		int result;
		if (__native_vcclrit_reason == uint.MaxValue)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	/// <summary>
	/// Returns true in three cases: no DllMain reason is recorded, a vcclrit reason is recorded, or
	/// the DllMain reason is neither 1 nor 0. For example, a reason of 2 gives true, while 1 with
	/// no vcclrit reason gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeModuleRunning()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Wraps both the first load failure and the one raised while handling it, so neither is lost.
	/// </summary>
	internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadFailure(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadFailure(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler to ModuleUninitializer's list; RegisterUnloadEventsFailure uses this to hook
	/// OnUnloadEvent.
	/// </summary>
	internal static void RegisterUninitializeHandler(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal static unsafe int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsExitPending()
	{
		int result;
		// True in two cases: bse() with bjn clear, or bsf() with bjq clear while
		// __native_startup_state is 0. OnExitCallback clears both bjn and bjq.
		if (bse() && !bjn || bsf() && !bjq && (int)__native_startup_state == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetPendingFlag()
	{
		return bjp;
	}

	/// <summary>
	/// Each Reset or Clear method below returns one static to its starting value, without locking
	/// and without touching the other fields.
	/// </summary>
	internal static void ResetCallbackCounter()
	{
		CallbackCount = 0;
	}

	internal static void ResetUnloadGuard()
	{
		UnloadGuard = 0;
	}

	internal static void ClearInitializedFlag()
	{
		IsInitialized = false;
	}

	internal static void ResetPrimaryState()
	{
		PrimaryProgressState = Progress.State.Uninitialized;
	}

	internal static void ResetSecondaryState()
	{
		SecondaryProgressState = Progress.State.Uninitialized;
	}

	internal static void ResetTertiaryState()
	{
		TertiaryProgressState = Progress.State.Uninitialized;
	}

	internal static void ResetQuaternaryState()
	{
		QuaternaryProgressState = Progress.State.Uninitialized;
	}

	/// <summary>
	/// Stores the failure text in the message slot before calling bsi, so a failure in bsi leaves
	/// this text for GetMessageText to read.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void ReportDefaultAppDomainFailure(LanguageSupport* initializer)
	{
		SetMessageHandleTarget((MessageHandle*)initializer, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		bsi();
	}

	/// <summary>
	/// Sets the failure text first, then hooks OnUnloadEvent into ModuleUninitializer.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterUnloadEventsFailure(LanguageSupport* initializer)
	{
		SetMessageHandleTarget((MessageHandle*)initializer, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUninitializeHandler(new EventHandler(OnUnloadEvent));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// After _exit_callback runs, clearing bjn and then bjq makes both conditions in IsExitPending
	/// false. Clearing bjz after _cexit means _cexit runs only once.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int OnExitCallback(void* cookie)
	{
		_exit_callback();
		bjn = false;
		if (bjz)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			bjz = false;
		}
		bjq = false;
		return 0;
	}

	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnUnloadEvent(object source, EventArgs arguments)
	{
		// Proceeds only when CallbackCount is nonzero and this caller is the first to swap
		// UnloadGuard from 0 to 1. Repeated unload events therefore run the body once until
		// ResetUnloadGuard.
		if (CallbackCount != 0 && Interlocked.Exchange(ref UnloadGuard, 1) == 0)
		{
			// The zero test is taken before the exit callbacks run, and bsz runs only for the
			// caller that brings bjr to zero. For example, with bjr at 2, this call leaves 1 and
			// skips bsz.
			bool value = Interlocked.Decrement(ref bjr) == 0;
			RunAppExitCallback();
			if (value)
			{
				bsz();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseLoaderRefOnFailure(LanguageSupport* self, Exception innerException)
	{
		try
		{
			// Undoes the bjr increment from InitializeNativeModule, following the same steps as
			// OnUnloadEvent.
			bool value = Interlocked.Decrement(ref bjr) == 0;
			RunAppExitCallback();
			if (value)
			{
				bsz();
			}
		}
		catch (Exception nestedException)
		{
			// A failure during this cleanup is thrown as ModuleLoadExceptionHandlerException
			// carrying both the load failure and the cleanup failure. The bare catch below covers
			// throws that are not Exception objects and passes null as the nested exception.
			ThrowNestedLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedLoadException(innerException, null);
		}
	}

	/// <summary>
	/// LanguageSupport begins with a message handle slot, so this only allocates that slot.
	/// SetMessageHandleTarget and GetMessageText then work on the same pointer.
	/// </summary>
	[SecurityCritical]
	internal static unsafe LanguageSupport* AllocLanguageSupportHandle(LanguageSupport* p0)
	{
		AllocMessageHandle((MessageHandle*)p0);
		return p0;
	}

	[SecurityCritical]
	internal static unsafe void FreeLanguageSupportHandle(LanguageSupport* p0)
	{
		FreeMessageHandle((MessageHandle*)p0);
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void InitializeNativeModule(LanguageSupport* self)
	{
		// flag records whether bjr was incremented, so the catch blocks release the reference only
		// when it was taken.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The generic text is stored first, so every failure after this point, even one before
			// bsw, has a message.
			SetMessageHandleTarget((MessageHandle*)self, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment and the flag assignment sit in the finally block of a constrained
			// region, which a thread abort does not interrupt, so the two cannot be separated.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref bjr);
				flag = true;
			}
			bsw(self);
		}
		catch (Exception innerException)
		{
			if (flag)
			{
				ReleaseLoaderRefOnFailure(self, innerException);
			}
			// Throws ModuleLoadException with whatever text the message slot holds at the time of
			// failure, wrapping the original exception.
			ThrowModuleLoadFailure(GetMessageText((MessageHandle*)self), innerException);
		}
		catch
		{
			if (flag)
			{
				ReleaseLoaderRefOnFailure(self, null);
			}
			ThrowModuleLoadFailure(GetMessageText((MessageHandle*)self), null);
		}
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe MessageHandle* AllocMessageHandle(MessageHandle* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeMessageHandle(MessageHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe MessageHandle* SetMessageHandleTarget(MessageHandle* left, string right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	internal static unsafe string GetMessageText(MessageHandle* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Converts the raw pointer back to a GCHandle and returns it boxed, or returns null when none
	/// is stored.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ValueType GetStoredValueType()
	{
		if (StoredHandle != null)
		{
			IntPtr val = new IntPtr(StoredHandle);
			return GCHandle.FromIntPtr(val);
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void StoreValueObject(object value)
	{
		// Clears StoredHandle before passing value to btm.
		StoredHandle = null;
		btm(value);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasStoredObject()
	{
		// Reports whether btn() currently returns an object; EnterStoredLock and ExitStoredLock
		// need that object.
		int result;
		if (btn() == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AcquireReference()
	{
		// On first use, or whenever no stored object exists, stores a fresh object and restarts
		// the count, so the first call leaves ReferenceCount at 1.
		if (!HasStoredObject())
		{
			StoreValueObject(new object());
			ReferenceCount = 0;
		}
		ReferenceCount++;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseReference()
	{
		// bto() runs when the count reaches exactly zero. A release beyond the acquisitions takes
		// the count below zero without calling bto.
		ReferenceCount--;
		if (ReferenceCount == 0)
		{
			bto();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterStoredLock()
	{
		// Locks the object returned by btn(), which must be non-null or Monitor throws
		// ArgumentNullException. ExitStoredLock must follow on the same thread.
		Monitor.Enter(btn());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitStoredLock()
	{
		Monitor.Exit(btn());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterStoredLock()
	{
		// Enters only when the object exists and reports whether it did, so callers should exit
		// only after a true result.
		bool result = false;
		if (HasStoredObject())
		{
			EnterStoredLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitStoredLock()
	{
		bool result = false;
		if (HasStoredObject())
		{
			ExitStoredLock();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AcquireAndCheck()
	{
		// Returns true when the object exists after acquiring. Both _initatexit functions allocate
		// their lists only in that case.
		AcquireReference();
		return HasStoredObject();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseAcquiredReference()
	{
		ReleaseReference();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (AcquireAndCheck() == flag)
		{
			// The 256 bytes hold 32 eight-byte function pointers, matching __exit_list_size.
			// Setting end equal to begin marks the list as empty.
			IntPtr val = Marshal.AllocHGlobal(256);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(val.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32uL;
			result = 1;
		}
		// Returns 1 only when the list was allocated, and 0 otherwise.
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		bool flag = true;
		if (AcquireAndCheck() == flag)
		{
			IntPtr val = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(val.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		// Returns 1 even when the list was not allocated, unlike _initatexit_m.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the value of methodToken as a metadata method token and resolves it in the module
	/// that defines ThisModule. Returns that method's native entry point as a function pointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
