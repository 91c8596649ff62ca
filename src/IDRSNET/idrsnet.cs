/*
 * Managed wrappers around the native IDRS objects. Most classes own a pointer to an unmanaged
 * counterpart, and their public Dispose runs Dispose(true), which passes the pointer by reference
 * to IDRS.Native.Delete, and then suppresses finalization. Enums cross the boundary as plain
 * numeric casts, and strings are copied into fixed-size native buffers or read back through
 * Marshal. CPageRecognition runs layout analysis and zone recognition on a page's native object
 * and keeps both wrappers reachable until each native call returns. A second namespace holds a
 * single stack of handlers that runs under a lock when the application domain unloads or the
 * process exits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;
using IDRS;

namespace IDRSNET
{
    public partial class CIDRSLicense : IDisposable
    {
        /// <summary>
        /// Native license owned by this wrapper: the constructor allocates it and Dispose releases
        /// it. Every property dereferences it without a null check, so properties belong between
        /// construction and Dispose.
        /// </summary>
        private unsafe IDRS.CIDRSLicense* m_pLicense;
        
        /// <summary>
        /// The module and license type are stored through numeric casts. The software key is copied
        /// into the inline Skey buffer, bounded by SoftwareKeySize.
        /// </summary>
        public unsafe CIDRSLicense(eModule mModule, eLicenseType ltLicenseType, String strSoftwareKey)
        {
            m_pLicense = IDRS.Native.New<IDRS.CIDRSLicense>();
            m_pLicense->Module = ConvertToIdrsModule(mModule);
            m_pLicense->Type = ConvertToIdrsLicenseType(ltLicenseType);
            ConversionUtils.ConvertStringToIdrsCstr(strSoftwareKey, m_pLicense->Skey, IDRS.CIDRSLicense.SoftwareKeySize);
        }
        
        public unsafe eLicenseType LicenseType
        {
            // A direct cast in both directions, so eLicenseType and IDRS_LICENSE_TYPE must share
            // numeric values for the round trip to mean anything.
            get => (eLicenseType)m_pLicense->Type;
            set => m_pLicense->Type = (IDRS_LICENSE_TYPE)value;
        }
        
        public unsafe eModule Module
        {
            // There is no setter; the module is fixed by the constructor.
            get => (eModule)m_pLicense->Module;
        }
        
        public unsafe string SoftwareKey
        {
            get
            {
                // Skey is an inline character buffer, so its address is wrapped in an IntPtr and
                // read as ANSI up to the first zero byte.
                var strPtr = m_pLicense->Skey;
                var intPtr = new IntPtr(strPtr);
                return Marshal.PtrToStringAnsi(intPtr);
            }
        }
        
        public unsafe string LicenseServer
        {
            get
            {
                // Read the same way as SoftwareKey. Nothing in this class writes Lserver, so the
                // text is whatever the native struct holds.
                var num = m_pLicense->Lserver;
                var intPtr = new IntPtr(num);
                return Marshal.PtrToStringAnsi(intPtr);
            }
        }
        
        /// <summary>
        /// Read straight from the native ExtCount field; the wrapper has no way to change it.
        /// </summary>
        public unsafe int ExtensionCount // returns number of extensions
        {
            get => m_pLicense->ExtCount;
        }
        
        /// <summary>
        /// A plain numeric cast with no range check, so an undefined eModule value reaches the
        /// native side unchanged.
        /// </summary>
        protected IDRS_MODULE ConvertToIdrsModule(eModule mModule)
        {
            return (IDRS_MODULE)mModule;
        }
        
        protected IDRS_LICENSE_TYPE ConvertToIdrsLicenseType(eLicenseType ltLicenseType)
        {
            return (IDRS_LICENSE_TYPE)ltLicenseType;
        }
        
        /// <summary>
        /// The same unchecked numeric cast, applied to extensions.
        /// </summary>
        protected IDRS_EXTENSION ConvertToIdrsExtension(Extension eExtension)
        {
            return (IDRS_EXTENSION)eExtension;
        }
        
        /// <summary>
        /// The flag is ignored: the explicit path and the finalizer path release the license the
        /// same way.
        /// </summary>
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pLicense);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CIDRSLicenseOcr : CIDRSLicense
    {
        /// <summary>
        /// A second native allocation owned by the OCR subclass, separate from the base class's
        /// m_pLicense. Both must be released, which the override of Dispose arranges.
        /// </summary>
        private unsafe IDRS.CIDRSLicenseOcr* m_pLicenseOcr;
        
        /// <summary>
        /// The base constructor runs first and fixes the module to Ocr. Only then is the OCR object
        /// allocated and the resource path copied in as a wide string, bounded by
        /// ConversionUtils.MaxPath.
        /// </summary>
        public unsafe CIDRSLicenseOcr(eLicenseType ltLicenseType, String strSoftwareKey, String strResourcePath) : base(eModule.Ocr, ltLicenseType, strSoftwareKey)
        {
            m_pLicenseOcr = IDRS.Native.New<IDRS.CIDRSLicenseOcr>();
            ConversionUtils.ConvertStringToIdrsCWstr(strResourcePath, m_pLicenseOcr->ResourcePath, ConversionUtils.MaxPath);
        }
        
        private unsafe void DestroyManaged()
        {
            IDRS.Native.Delete(ref m_pLicenseOcr);
        }
        
        private unsafe void DestroyUnmanaged()
        {
            IDRS.Native.Delete(ref m_pLicenseOcr);
        }
        
        public unsafe string ResourcePath
        {
            // The native wide-string getter is converted back to a managed string on each read.
            get => ConversionUtils.ConvertIdrsCWstrToString(m_pLicenseOcr->GetResourcePath());
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            if (t)
            {
                try
                {
                    DestroyManaged();

                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                DestroyUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }    
    public class CIDRSSetup
    {
        public CIDRSSetup()
        {
        }
    }
    
    public class CIhqcEnabledOutputParameters : CDocumentOutputParameters
    {
        /// <summary>
        /// A protected constructor, so only derived types can create instances.
        /// </summary>
        protected CIhqcEnabledOutputParameters()
        {
        }
    }
    public abstract partial class CImageCompressionParameters : IDisposable
    {
        /// <summary>
        /// The constructor leaves this unset; Dispose hands it to IDRS.Native.Delete.
        /// </summary>
        internal unsafe IDRS.DOCUMENT_OUTPUT.CImageCompressionParameters* m_pUnmanagedObject;
        
        protected CImageCompressionParameters()
        {
        }
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public class CImageLimits
    {
        /// <summary>
        /// Static expression-bodied properties that return literals: 32768 for the width and the
        /// height, 75000000 for the size, and 72 to 1200 for the resolution. The class holds no
        /// state.
        /// </summary>
        public static uint ImageMaxWidth => 32768U;
        
        public static uint ImageMaxHeight => 32768U;
        
        public static uint ImageMaxSize => 75000000U;
        
        public static uint ImageMinResolution => 72U;
        
        public static uint ImageMaxResolution => 1200U;
    }    
    public partial class CImageOperationUtils : IDisposable
    {
        /// <summary>
        /// Internal, so other wrappers in this assembly can reach the native object; released in
        /// Dispose.
        /// </summary>
        internal unsafe IDRS.CImageOperationUtils* m_pUnmanagedObject;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public class CImagePluginConverter : CBaseImagePlugin, IDisposable
    {
        /// <summary>
        /// Every path that touches this pointer only sets it to null and never passes it to
        /// IDRS.Native.Delete, so disposing drops this wrapper's reference without freeing the
        /// plugin.
        /// </summary>
        private unsafe IDRS.CBaseImagePlugin* m_pBaseImagePlugin;
        
        private unsafe void DestroyManaged()
        {
            if (m_pBaseImagePlugin != null)
            {
                m_pBaseImagePlugin = null;
            }
        }
        
        private unsafe void DestroyUnmanaged()
        {
            if (m_pBaseImagePlugin != null)
            {
                m_pBaseImagePlugin = null;
            }
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            if (t)
            {
                if (m_pBaseImagePlugin != null)
                {
                    m_pBaseImagePlugin = null;
                }
            }
            else
            {
                DestroyUnmanaged();
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CImagePluginManager : IDisposable
    {
        /// <summary>
        /// Each entry is released with Marshal.FreeHGlobal, so any pointer recorded here must come
        /// from Marshal.AllocHGlobal.
        /// </summary>
        private List<IntPtr> m_lImagePluginHelpers;
        /// <summary>
        /// Created eagerly when the type is initialized. The constructor is private, so GetInstance
        /// always hands back this one object.
        /// </summary>
        private static readonly CImagePluginManager m_objImagePluginManager = new CImagePluginManager();
        
        /// <summary>
        /// Each block is freed and then the list is cleared, so a second call iterates an empty
        /// list. For example, calling Dispose twice frees each block once.
        /// </summary>
        private void FreeAllImagePluginMemory()
        {
            foreach (IntPtr ipImagePluginHelper in m_lImagePluginHelpers)
            {
                Marshal.FreeHGlobal(ipImagePluginHelper);
            }
            m_lImagePluginHelpers.Clear();
        }
        
        private void DestroyManaged()
        {
            FreeAllImagePluginMemory();
        }
        
        private void DestroyUnmanaged()
        {
            FreeAllImagePluginMemory();
        }
        
        /// <summary>
        /// Dispose does not replace the singleton, so after disposal this still returns the same
        /// instance with its helper list emptied.
        /// </summary>
        public static CImagePluginManager GetInstance()
        {
            return CImagePluginManager.m_objImagePluginManager;
        }
        
        private CImagePluginManager()
        {
            m_lImagePluginHelpers = new List<IntPtr>();
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            if (t)
            {
                FreeAllImagePluginMemory();
            }
            else
            {
                FreeAllImagePluginMemory();
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CImageSource : IDisposable
    {
        internal unsafe IDRS.CImageSource* m_pUnmanagedObject;
        
        /// <summary>
        /// The values are explicit, so their numeric meaning does not depend on declaration order:
        /// Scanner is 1 even though it is listed after Camera.
        /// </summary>
        public enum SourceType : int
        {
            Unknown = 0,
            Camera = 2,
            Scanner = 1,
        }
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CInterpolation : IDisposable
    {
        internal unsafe IDRS.CInterpolation* m_pUnmanagedObject;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CLineRemoval : IDisposable
    {
        internal unsafe IDRS.CLineRemoval* m_pUnmanagedObject;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CMemoryPageSet : IPageSet, IDisposable
    {
        internal unsafe IDRS.CMemoryPageSet* m_pMemoryPageSet;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pMemoryPageSet);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CNegative : IDisposable
    {
        internal unsafe IDRS.CNegative* m_pUnmanagedObject;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public class CImageOptionsPdf : CImageOptions
    {
        public unsafe CImageOptionsPdf()
        {
            // A PDF options object is allocated and stored in the base class's CImageOptions
            // pointer. The accessors below cast it back to CImageOptionsPdf*, which is valid
            // because of the type allocated here.
            m_objImageOptions = (IDRS.CImageOptions*)IDRS.Native.New<IDRS.CImageOptionsPdf>();
        }
        
        public unsafe bool AppendToExistingFile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The native flag is an int, and only exactly 1 reads as true. A stored 2, for
                // example, reads as false.
                var iAppendToFile = ((IDRS.CImageOptionsPdf*)m_objImageOptions)->GetAppendToFile();
                return iAppendToFile == 1;
            }
            // The setter writes true as 1 and false as 0, matching what the getter tests for.
            [param: MarshalAs(UnmanagedType.U1)]
            set => ((IDRS.CImageOptionsPdf*)m_objImageOptions)->SetAppendToFile((value == true) ? 1 : 0);
        }
        
        public unsafe byte JpegCompressionQualityFactor
        {
            // The native quality factor is narrowed to a byte, so a native value of 300 would read
            // back as 44.
            get => (byte)((IDRS.CImageOptionsPdf*)m_objImageOptions)->GetQualityFactor();
            set => ((IDRS.CImageOptionsPdf*)m_objImageOptions)->SetQualityFactor(value);
        }
    }    
    public partial class CPageRecognition : CObjIdrs, IDisposable
    {
        internal unsafe IDRS.CPageRecognition* m_pUnmanagedObject;
        
        public unsafe CPageRecognition(CIDRS argIdrs) : base(argIdrs)
        {
            m_pUnmanagedObject = IDRS.Native.New<IDRS.CPageRecognition>();
        }
        
        /// <summary>
        /// Passes the native page and the progress object to the native analysis and returns its
        /// zone count. The KeepAlive calls keep argPage and this reachable until the native call
        /// finishes, so neither wrapper can be finalized while its native object is in use.
        /// </summary>
        public unsafe uint AnalyzeLayout(CPage argPage, RecognitionEngines Engine, CProgress argProgress)
        {
            var uiZoneCount = IDRS.CPageRecognition.AnalyzeLayout(m_pUnmanagedObject, argPage.m_pUnmanagedPage, argProgress);
            System.GC.KeepAlive(argPage);
            System.GC.KeepAlive(this);
            return uiZoneCount;
        }
        
        /// <summary>
        /// The caller's first zone and zone count go straight to the native call, with no progress
        /// object on this path.
        /// </summary>
        public unsafe void RecognizeZones(CPage argPage, uint uiFirstZone, uint uiZoneCount, [MarshalAs(UnmanagedType.U1)] bool bReadTextFormat)
        {
            IDRS.CPageRecognition.RecognizeZones(m_pUnmanagedObject, argPage.m_pUnmanagedPage, uiFirstZone, uiZoneCount, null);
            System.GC.KeepAlive(argPage);
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Runs layout analysis first and discards its zone count. It then recognizes with a first
        /// zone and count of 0 and returns the native recognition result.
        /// </summary>
        public unsafe uint RecognizePage(CPage argPage, RecognitionEngines Engine, CProgress argProgress, [MarshalAs(UnmanagedType.U1)] bool bReadTextFormat)
        {
            AnalyzeLayout(argPage, Engine, argProgress);
            var uiRecognized = IDRS.CPageRecognition.RecognizeZones(m_pUnmanagedObject, argPage.m_pUnmanagedPage, 0, 0, argProgress);
            System.GC.KeepAlive(argPage);
            System.GC.KeepAlive(this);
            return uiRecognized;
        }
        
        /// <summary>
        /// Overload without progress reporting; it forwards null as the progress object.
        /// </summary>
        public uint AnalyzeLayout(CPage argPage, RecognitionEngines Engine)
        {
            return AnalyzeLayout(argPage, Engine, null);
        }
        
        /// <summary>
        /// Forwards a first zone and count of 0, the same pair RecognizePage passes after layout
        /// analysis.
        /// </summary>
        public void RecognizeZones(CPage argPage, [MarshalAs(UnmanagedType.U1)] bool bReadTextFormat)
        {
            RecognizeZones(argPage, 0, 0, bReadTextFormat);
            System.GC.KeepAlive(argPage);
            System.GC.KeepAlive(this);
        }
        
        public uint RecognizePage(CPage argPage, RecognitionEngines Engine, [MarshalAs(UnmanagedType.U1)] bool bReadTextFormat)
        {
            return RecognizePage(argPage, Engine, null, bReadTextFormat);
        }
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CBinarizeOptions : IDisposable
    {
        internal unsafe IDRS.CBinarizeOptions* m_pUnmanagedObject;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CPageResults : IDisposable
    {
        internal unsafe IDRS.CPageResults* m_pUnmanagedObject;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CPersistentPageSet : IPageSet, IDisposable
    {
        internal unsafe IDRS.CPersistentPageSet* m_pPersistentPageSet;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pPersistentPageSet);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    /// <summary>
    /// A plain holder for four corners. Point is a struct, so each getter returns a copy: code such
    /// as corners.TopLeft.X = 5 does not compile, and the whole Point must be assigned instead.
    /// </summary>
    public class PerspectiveCorners
    {
        private Point m_ptTopLeft;
        
        private Point m_ptTopRight;
        
        private Point m_ptBottomLeft;
        
        private Point m_ptBottomRight;
        
        public Point TopLeft
        {
            get => m_ptTopLeft;
            set => m_ptTopLeft = value;
        }
        
        public Point TopRight
        {
            get => m_ptTopRight;
            set => m_ptTopRight = value;
        }
        
        public Point BottomLeft
        {
            get => m_ptBottomLeft;
            set => m_ptBottomLeft = value;
        }
        
        public Point BottomRight
        {
            get => m_ptBottomRight;
            set => m_ptBottomRight = value;
        }
    }    
    public partial class CPerspective : IDisposable
    {
        internal unsafe IDRS.CPerspective* m_pUnmanagedObject;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CLngUtils : IDisposable
    {
        private unsafe IDRS.CLngUtils* m_pLngUtils;
        
        /// <summary>
        /// An unchecked numeric cast, so Language and IDRS_LANGUAGE must share values.
        /// </summary>
        private static IDRS_LANGUAGE ConvertToIdrsLanguage(Language lLng)
        {
            return (IDRS_LANGUAGE)lLng;
        }
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pLngUtils);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    /// <summary>
    /// Every callback is a no-op by default: phase and percent reports are dropped and GetAbortFlag
    /// answers false. Subclasses override these to observe or stop processing.
    /// </summary>
    public class CProgress
    {
        public CProgress()
        {
        }
        
        public virtual void BeginPhase(ProcessPhase ppProcessPhase)
        {
        }
        
        public virtual void ReportPercent(int iComplete)
        {
        }
        
        /// <summary>
        /// Marshalled as a one-byte boolean when the flag crosses to native code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetAbortFlag()
        {
            return false;
        }
    }    
    public partial class CPunchHoleRemoval : CObjIdrs, IDisposable
    {
        internal unsafe IDRS.CPunchHoleRemoval* m_pPunchHoleRemoval;
        
        /// <summary>
        /// The constructor allocates nothing, so m_pPunchHoleRemoval keeps its default value until
        /// it is assigned; Dispose deletes whatever it holds.
        /// </summary>
        public CPunchHoleRemoval(CIDRS argIdrs) : base(argIdrs)
        {
        }
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pPunchHoleRemoval);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CResize : IDisposable
    {
        internal unsafe IDRS.CResize* m_pUnmanagedObject;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public partial class CRotate : IDisposable
    {
        internal unsafe IDRS.CRotate* m_pUnmanagedObject;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }    
    public class CStdLineReader : ILineReader
    {
        /// <summary>
        /// A private copy of the caller's pixels, laid out as consecutive rows of m_ui32ByteWidth
        /// bytes each.
        /// </summary>
        protected byte[] m_bPixels;
        
        protected uint m_ui32LineCount;
        
        protected uint m_ui32ByteWidth;
        
        /// <summary>
        /// A null pixel array or a zero byte width throws a Failure error. Otherwise the bytes are
        /// copied one by one, so later changes to the caller's array do not affect the reader. The
        /// array length is not checked against ui32LineCount times ui32ByteWidth.
        /// </summary>
        public CStdLineReader(byte[] xPixels, uint ui32LineCount, uint ui32ByteWidth)
        {
            if (xPixels != null && ui32ByteWidth != 0U)
            {
                var array = new byte[xPixels.Length];
                m_bPixels = array;
                for (var iIndex = 0; iIndex < xPixels.Length; iIndex++)
                {
                    array[iIndex] = xPixels[iIndex];
                }
                m_ui32LineCount = ui32LineCount;
                m_ui32ByteWidth = ui32ByteWidth;
                return;
            }
            throw new CIDRSException("c:\\projets\\idrsv15\\sources\\idrsnet\\CStdLineReader.h", 53, ErrorCode.Failure);
        }
        
        /// <summary>
        /// Leaves the pixel array null and the line count at 0, so GetLine throws for any line,
        /// since every uint line number is at least 0.
        /// </summary>
        public CStdLineReader()
        {
        }
        
        public virtual byte[] GetLine(uint ui32Line, uint ui32Bytes)
        {
            // Rejects line numbers at or past the stored line count before any offset is computed.
            if (ui32Line >= m_ui32LineCount)
            {
                throw new CIDRSException("c:\\projets\\idrsv15\\sources\\idrsnet\\CStdLineReader.h", 81, ErrorCode.Failure);
            }
            uint ui32Byte;
            var array = new byte[(int)ui32Bytes];
            var ui32ByteWidth = m_ui32ByteWidth;
            if (ui32Bytes <= ui32ByteWidth)
            {
                Array.Copy(m_bPixels, (int)(ui32ByteWidth * ui32Line), array, 0, (int)ui32Bytes);
            }
            else
            {
                Array.Copy(m_bPixels, (int)(ui32ByteWidth * ui32Line), array, 0, (int)ui32ByteWidth);
                for (ui32Byte = m_ui32ByteWidth; ui32Byte < ui32Bytes; ui32Byte += 1U)
                {
                    array[(int)ui32Byte] = 0;
                }
            }
            return array;
        }
    }
    
    public partial class CStopwatch : IDisposable
    {
        internal unsafe IDRS.CStopwatch* m_pStopwatch;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pStopwatch);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    
    public partial class CDitherRemoval : IDisposable
    {
        internal unsafe IDRS.CDitherRemoval* m_pDitherRemoval;
        
        protected virtual unsafe void Dispose(bool t)
        {
            IDRS.Native.Delete(ref m_pDitherRemoval);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace CrtImplementationDetails
{
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : Exception
    {
        /// <summary>
        /// The serialization constructor that the Serializable attribute pairs with, for rebuilding
        /// the exception from SerializationInfo.
        /// </summary>
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        
        public OpenMPWithMultipleAppdomainsException()
        {
        }
    }
    
    /// <summary>
    /// A Stack of EventHandler delegates, so handlers run in reverse order of registration.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// Guards both pushing and running handlers, so registration cannot interleave with the
        /// unload pass.
        /// </summary>
        private static object @lock;

        /// <summary>
        /// The flag-based Monitor.Enter lets the finally release the lock only if it was actually
        /// taken. PrepareDelegate readies the handler ahead of time so it can be invoked during
        /// unload.
        /// </summary>
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool flag = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                Monitor.Enter(ModuleUninitializer.@lock, ref flag);
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (flag)
                    Monitor.Exit(ModuleUninitializer.@lock);
            }
        }
        
        /// <summary>
        /// Creates the lock before the single instance, so the lock already exists when AddHandler
        /// or the unload handler first uses it.
        /// </summary>
        [SecurityCritical]
        static ModuleUninitializer()
        {
            ModuleUninitializer.@lock = new object();
            ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
        }

        internal static ModuleUninitializer _ModuleUninitializer;
        
        /// <summary>
        /// The same delegate is subscribed to both DomainUnload and ProcessExit on the current
        /// domain.
        /// </summary>
        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler value = this.SingletonDomainUnload;
            AppDomain.CurrentDomain.DomainUnload += value;
            AppDomain.CurrentDomain.ProcessExit += value;
        }
        
        /// <summary>
        /// The lock is held for the whole pass, so an AddHandler call from another thread waits
        /// until every handler has run. Enumerating the Stack goes from the top, the last handler
        /// added, downward. A handler that throws stops the remaining ones, and the finally still
        /// releases the lock.
        /// </summary>
        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool flag = false;
            var lockOn = ModuleUninitializer.@lock;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                Monitor.Enter(lockOn, ref flag);
                foreach (EventHandler current in this)
                    current(source, arguments);
            }
            finally
            {
                if (flag)
                    Monitor.Exit(lockOn);
            }
        }
    }
}
