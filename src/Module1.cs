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
	[FixedAddressValueType]
	internal static Progress.State PrimaryProgressState;

	[FixedAddressValueType]
	internal static bool IsInitialized;

	[FixedAddressValueType]
	internal static Progress.State QuaternaryProgressState;

	[FixedAddressValueType]
	internal static Progress.State SecondaryProgressState;

	[FixedAddressValueType]
	internal static int UnloadGuard;

	[FixedAddressValueType]
	internal static int CallbackCount;

	[FixedAddressValueType]
	internal static Progress.State TertiaryProgressState;

	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal static int ReferenceCount;

	[FixedAddressValueType]
	internal static unsafe void* StoredHandle;

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint="EncodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* EncodePointer(void* Ptr);

	[DllImport("MSVCR100.dll", EntryPoint="_cexit", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ct* AllocEmptyHandleCt(ct* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandleCt(ct* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ct* SetBinarizeCallbackHandle(ct* left, IAdvancedBinarizeCallback right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	internal static unsafe IAdvancedBinarizeCallback GetBinarizeCallback(ct* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IAdvancedBinarizeCallback)gCHandle.Target;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe dl* AllocEmptyHandleDl(dl* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandleDl(dl* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe dl* SetDespeckleCallbackHandle(dl* left, IAdvancedDespeckleCallback right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	internal static unsafe IAdvancedDespeckleCallback GetDespeckleCallback(dl* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IAdvancedDespeckleCallback)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeFontProviderHandle(em* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe en* AllocEmptyHandleEn(en* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandleEn(en* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe en* SetImagePluginHandle(en* left, CBaseImagePlugin right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe eo* AllocEmptyHandleEo(eo* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandleEo(eo* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe eo* SetPageSetHandle(eo* left, IPageSet right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ep* AllocEmptyHandleEp(ep* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandleEp(ep* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ep* SetOutputPageHandle(ep* left, CDocumentOutputPage right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	internal static unsafe CDocumentOutputPage GetOutputPageFromEp(ep* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (CDocumentOutputPage)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ho* AllocEmptyHandleHo(ho* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandleHo(ho* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ho* SetStreamHandle(ho* left, Stream right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	internal static unsafe ie* SetFastReaderCallbackHandle(ie* left, IFastReaderCallback right)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(right);
		*(long*)left = val.ToInt64();
		return left;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeFastReaderHandle(ie* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe IFastReaderCallback GetFastReaderCallback(ie* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IFastReaderCallback)gCHandle.Target;
	}

	internal static unsafe em* SetFontProviderHandle(em* left, IFontDataProviderCallback right)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(right);
		*(long*)left = val.ToInt64();
		return left;
	}

	[SecuritySafeCritical]
	internal static unsafe IFontDataProviderCallback GetFontProviderCallback(em* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IFontDataProviderCallback)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ILineReader GetLineReader(wl* t)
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
	internal static unsafe CBaseImagePlugin GetImagePlugin(en* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (CBaseImagePlugin)gCHandle.Target;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe wl* AllocEmptyHandleWl(wl* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandleWl(wl* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe wl* SetLineReaderHandle(wl* left, ILineReader right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe aai* AllocEmptyHandleAai(aai* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandleAai(aai* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe aai* SetResultsParserHandle(aai* left, IPageResultsParser right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	internal static unsafe IPageResultsParser GetResultsParser(aai* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IPageResultsParser)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe IPageSet GetPageSet(eo* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (IPageSet)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe CDocumentOutputPage GetDocumentOutputPage(ep* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (CDocumentOutputPage)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe CProgress GetProgress(acw* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (CProgress)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe Stream GetStream(ho* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (Stream)gCHandle.Target;
	}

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
			int num = 1;
			result = num;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainProcessAttach()
	{
		return (byte)((__native_dllmain_reason == 1u) ? 1 : 0) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainProcessDetach()
	{
		return (byte)((__native_dllmain_reason == 0u) ? 1 : 0) != 0;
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
			int num = 1;
			result = num;
		}
		return (byte)result != 0;
	}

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
		if (bse() && !bjn || bsf() && !bjq && (int)__native_startup_state == 0)
		{
			int num = 1;
			result = num;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetPendingFlag()
	{
		return bjp;
	}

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

	[SecurityCritical]
	internal static unsafe void ReportDefaultAppDomainFailure(LanguageSupport* initializer)
	{
		SetMessageHandleTarget((ahm*)initializer, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		bsi();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterUnloadEventsFailure(LanguageSupport* initializer)
	{
		SetMessageHandleTarget((ahm*)initializer, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUninitializeHandler(new EventHandler(OnUnloadEvent));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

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
		if (CallbackCount != 0 && Interlocked.Exchange(ref UnloadGuard, 1) == 0)
		{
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
			bool value = Interlocked.Decrement(ref bjr) == 0;
			RunAppExitCallback();
			if (value)
			{
				bsz();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedLoadException(innerException, null);
		}
	}

	[SecurityCritical]
	internal static unsafe LanguageSupport* AllocLanguageSupportHandle(LanguageSupport* p0)
	{
		AllocMessageHandle((ahm*)p0);
		return p0;
	}

	[SecurityCritical]
	internal static unsafe void FreeLanguageSupportHandle(LanguageSupport* p0)
	{
		FreeMessageHandle((ahm*)p0);
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void InitializeNativeModule(LanguageSupport* self)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetMessageHandleTarget((ahm*)self, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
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
			ThrowModuleLoadFailure(GetMessageText((ahm*)self), innerException);
		}
		catch
		{
			if (flag)
			{
				ReleaseLoaderRefOnFailure(self, null);
			}
			ThrowModuleLoadFailure(GetMessageText((ahm*)self), null);
		}
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ahm* AllocMessageHandle(ahm* t)
	{
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = val.ToInt64();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeMessageHandle(ahm* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Free();
		*(long*)t = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ahm* SetMessageHandleTarget(ahm* left, string right)
	{
		IntPtr val = new IntPtr(*(long*)left);
		GCHandle gCHandle = (GCHandle)val;
		gCHandle.Target = right;
		return left;
	}

	[SecuritySafeCritical]
	internal static unsafe string GetMessageText(ahm* t)
	{
		IntPtr val = new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)val;
		return (string)gCHandle.Target;
	}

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
		StoredHandle = null;
		btm(value);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasStoredObject()
	{
		int result;
		if (btn() == null)
		{
			result = 0;
		}
		else
		{
			int num = 1;
			result = num;
		}
		return (byte)result != 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AcquireReference()
	{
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
			IntPtr val = Marshal.AllocHGlobal(256);
			bma = (delegate*<void>*)EncodePointer(val.ToPointer());
			bmb = bma;
			blz = 32uL;
			result = 1;
		}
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
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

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
