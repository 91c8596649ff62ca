using System;
using System.Collections.Generic;

namespace IDRSNET
{
    public abstract partial class CBaseContext : System.IDisposable
    {

        #region IDisposable Members

        /// <summary>
        /// Deletion goes through IDRS.CBaseContext.Delete, because this pointer may hold any
        /// derived native context.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            IDRS.CBaseContext.Delete(ref m_pUnmanagedObject);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Default constructor. 
        /// </summary>
        public CBaseContext()
        {
        }
        /// <summary>
        /// Holds a native barcode or OCR context typed as its base. Derived accessors cast it back
        /// to their own native type.
        /// </summary>
        internal unsafe IDRS.CBaseContext* m_pUnmanagedObject;
    }


    ///////////////////////////////////////////////////////////////////////////////
    /////////////////Container classes declarations for Barcode Context////////////
    ///////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Type that contains settings used for Barcode detection
    /// </summary>
    public class CIDRSBarcodeAdvancedParameters
    {
        private int m_iMinLength;
        private int m_iMaxLength;
        private eBarcodeDirection m_bDetectionDirections;
        private bool m_bDetectPartialBarcodes;
        /// <summary>
        /// Initialization Constructor for CIDRSBarcodeAdvancedParameters
        /// </summary>
        /// <param name="iMinLength">Minimum length of barcode</param>
        /// <param name="iMaxLength">Maximum length of barcode</param>
        /// <param name="bDetectionDirections">Detection directions of barcode</param>
        /// <param name="bDetectPartialBarcodes">True if partial barcodes should be retrieved</param>
        public CIDRSBarcodeAdvancedParameters(int iMinLength, int iMaxLength, eBarcodeDirection bDetectionDirections, bool bDetectPartialBarcodes)
        {
            m_iMinLength = iMinLength;
            m_iMaxLength = iMaxLength;
            m_bDetectionDirections = bDetectionDirections;
            m_bDetectPartialBarcodes = bDetectPartialBarcodes;
        }
        /// <summary>
        /// Assignment Operator overload
        /// </summary>
        /// <param name="argBAPToAssign">CIDRSBarcodeAdvancedParameters object to assign</param>
        /// <returns>Returns resulting CIDRSBarcodeAdvancedParameters object</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public CIDRSBarcodeAdvancedParameters op_Assign(CIDRSBarcodeAdvancedParameters argBAPToAssign)
        {
            // Assigning an object to itself is skipped. A null argument throws on the first field
            // access.
            if (this != argBAPToAssign)
            {
                //Copy values from the input object
                m_iMinLength = argBAPToAssign.m_iMinLength;
                m_iMaxLength = argBAPToAssign.m_iMaxLength;
                m_bDetectionDirections = argBAPToAssign.m_bDetectionDirections;
                m_bDetectPartialBarcodes = argBAPToAssign.m_bDetectPartialBarcodes;
            }
            //Return this object so that the result of this operator function can be attached to other object[s].
            return this;
        }
        /// <summary>
        /// Minimum length of barcode
        /// </summary>
        public int MinLength
        {
            get { return m_iMinLength; }
            set { m_iMinLength = value; }
        }
        /// <summary>
        /// Maximum length of barcode
        /// </summary>
        public int MaxLength
        {
            get { return m_iMaxLength; }
            set { m_iMaxLength = value; }
        }
        /// <summary>
        /// Detection directions of barcode
        /// </summary>
        public eBarcodeDirection DetectionDirections
        {
            get { return m_bDetectionDirections; }
            set { m_bDetectionDirections = value; }
        }
        /// <summary>
        /// Whether to detect partial barcodes
        /// </summary>
        public bool DetectPartialBarcodes
        {
            get { return m_bDetectPartialBarcodes; }
            set { m_bDetectPartialBarcodes = value; }
        }
    }

    ///
    /// Barcode Context Class - derived from CBaseContext
    ///
    public partial class CBarcodeContext : CBaseContext
    {
        /// <summary>
        /// Creates a context that looks for the given barcode types
        /// </summary>
        public unsafe CBarcodeContext(IEnumerable<eBarcodeType> argBcTypes)
        {
            // argBcTypes is enumerated twice, once to size the native value array and once to fill
            // it. It must yield the same items both times.
            m_pUnmanagedObject = (IDRS.CBaseContext*)IDRS.CBaseContext.New<IDRS.CBarcodeContext>(GetEnumCount(argBcTypes));
            int iIndex = 0;
            foreach (eBarcodeType btBcType in argBcTypes)
            {
                // Each slot holds the native number of one barcode type, in enumeration order.
                m_pUnmanagedObject->Values[iIndex++] = (int)ConvertToIdrsBarcodeType(btBcType);
            }
        }

        /// <summary>
        /// The native flag is stored as an int: 1 for on, 0 for off.
        /// </summary>
        private unsafe int GetGlobalProcessing()
        {
            return ((IDRS.CBarcodeContext*)m_pUnmanagedObject)->GlobalProcessing;
        }

        private unsafe void SetGlobalProcessing(int iGlobalProcessing)
        {
            ((IDRS.CBarcodeContext*)m_pUnmanagedObject)->GlobalProcessing = iGlobalProcessing;
        }

        private unsafe int GetDetectSlantedBarcodes()
        {
            return ((IDRS.CBarcodeContext*)m_pUnmanagedObject)->DetectSlantedBarcodes;
        }

        private unsafe void SetDetectSlantedBarcodes(int iDetectSlantedBarcodes)
        {
            ((IDRS.CBarcodeContext*)m_pUnmanagedObject)->DetectSlantedBarcodes = iDetectSlantedBarcodes;
        }

        /// <summary>
        /// Processing of the whole image.
        /// </summary>
        public bool GlobalProcessing
        {
            get
            {

                // Only a native value of exactly 1 reads as true. Any other value reads as false.
                bool gp = GetGlobalProcessing() == 1;
                // Keeps this wrapper reachable until the native read has finished.
                GC.KeepAlive(this);
                return gp;
            }
            set
            {
                SetGlobalProcessing(value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Whether to include barcodes, whose orientation is not divisible by 90 degrees.
        /// </summary>
        public bool DetectSlantedBarcodes
        {
            get
            {
                bool dsb = GetDetectSlantedBarcodes() == 1;
                GC.KeepAlive(this);
                return dsb;
            }
            set { SetDetectSlantedBarcodes(value?1:0); }
        }

        /// <summary>
        /// Calculates the number of elements in the given enumerable object
        /// </summary>
        /// <param name="argBcTypes">Enumerable object to count the elements of</param>
        /// <returns>Returns number of elements in the enumerable object</returns>
        private int GetEnumCount(IEnumerable<eBarcodeType> argBcTypes)
        {
            // An empty sequence gives 0, so the native context is created with no values.
            int iResult = 0;
            IEnumerator<eBarcodeType> enumerator = argBcTypes.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                    iResult++;
                while (enumerator.MoveNext());
            }
            return iResult;
        }
        /// <summary>
        /// Converts eBarcodeType - bringing it to the barcode type known to IDRS API (native)
        /// </summary>
        /// <param name="btBcType">eBarcodeType enumeration value to convert</param>
        /// <returns></returns>
        private IDRS.IDRS_BARCODE_TYPE ConvertToIdrsBarcodeType(eBarcodeType btBcType)
        {
            // Plain cast: each eBarcodeType number must equal the matching IDRS_BARCODE_TYPE
            // number.
            return (IDRS.IDRS_BARCODE_TYPE)btBcType;
        }
    }
}
