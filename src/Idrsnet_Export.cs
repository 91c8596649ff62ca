/*
 * Declares .NET wrappers for native document-output objects and parameter sets. Wrappers that own
 * a native pointer free it in Dispose(bool) through a native delete call, and Dispose() then
 * suppresses finalization. The layout, HTML, word-processor and ExcelML parameter classes only
 * form an inheritance chain with protected constructors, so they can be created only through
 * derived classes.
 */
using System;

namespace IDRSNET
{
    public partial class CDocumentOutputLite : CObjIdrs, System.IDisposable
    {
        /// <summary>
        /// Native object owned by this wrapper; Dispose(bool) hands it to IDRS.Native.Delete by
        /// reference.
        /// </summary>
        internal unsafe IDRS.DOCUMENT_OUTPUT.CDocumentOutputLite* m_pUnmanagedObject;

        public CDocumentOutputLite(CIDRS argIdrs) : base(argIdrs)
        {
        }

        /// <summary>
        /// The disposing flag is ignored, so the same native delete runs whichever path calls this.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }

        public void Dispose()
        {
            // Frees the native object first, then tells the GC not to finalize this instance,
            // because its native cleanup has already run.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }


    
    public class CLayoutDocumentOutputParameters : CDocumentOutputParameters
    {
        /// <summary>
        /// Protected: only derived classes such as CHtmlOutputParameters and
        /// CExcelMLOutputParameters can call this constructor.
        /// </summary>
        protected CLayoutDocumentOutputParameters()
        {
        }
    }

    public class CHtmlOutputParameters : CLayoutDocumentOutputParameters
    {
        protected CHtmlOutputParameters()
        {
        }
    }

    public class CWordProcessorOutputParameters : CHtmlOutputParameters
    {
        protected CWordProcessorOutputParameters()
        {
        }
    }

    public partial class CEditableFontMappings : System.IDisposable
    {
        internal unsafe IDRS.DOCUMENT_OUTPUT.CEditableFontMappings* m_pUnmanagedObject;

        protected virtual unsafe void Dispose(bool disposing)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class CIhqcParameters : CDocumentOutputParameters
    {
        /// <summary>
        /// Ordered scale from 0 (smallest output) through 4 (MEDIUM, a balance of the two) to 8
        /// (best quality).
        /// </summary>
        public enum eQualityFactor
        {    
            MINIMAL_SIZE = 0,
            VERY_SMALL_SIZE = 1,
            SMALL_SIZE = 2,
            FAVOR_SIZE_OVER_QUALITY = 3,
            MEDIUM = 4,
            FAVOR_QUALITY_OVER_SIZE = 5,
            HIGH_QUALITY = 6,
            VERY_HIGH_QUALITY = 7,
            MAXIMAL_QUALITY = 8
        };

        public enum eSegmentationMode
        {    
            COLOR = 0,
            BWHITE_AND_COLOR = 1,
            DUALSTREAM = 2
        };

        public enum eCompressionLevel
        {   
            LEVEL_I = 0,
            LEVEL_II_a = 1,
            LEVEL_II_b = 2,
	        LEVEL_III= 3 
        };

        //Discard the unmanaged resources
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both branches delete the native parameters first and call base.Dispose in a finally
            // block, so the base class is cleaned up even if the native delete throws. The flag
            // only decides whether the call goes through the DeleteOutputParameters wrapper and
            // which value base receives.
            if (disposing)
            {
                try
                {
                    DeleteOutputParameters();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    _DeleteOutputParameters();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Used on the disposing path; it only forwards to _DeleteOutputParameters.
        /// </summary>
        private void DeleteOutputParameters()
        {
            _DeleteOutputParameters();
        }

        private unsafe void _DeleteOutputParameters()
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }

        /// <summary>
        /// Native IHQC parameters, deleted by _DeleteOutputParameters on either Dispose path.
        /// </summary>
        internal unsafe IDRS.DOCUMENT_OUTPUT.CIhqcParameters* m_pUnmanagedObject;
    }

    public partial class CEncryptionParameters : CDocumentOutputParameters
    {
        public enum eEncryptionLevel
        {
            NONE = 0,
            DEFAULT = 1,
            RC4_128 = 2,
            AES_128 = 3
        };

        public enum ePrintingAllowed
        {
            NO_PRINTING = 0,
            LOW_RESOLUTION = 1,
            HIGH_RESOLUTION = 2
        };

        public enum eChangesAllowed
        {
            NO_CHANGES = 0,
            INSERTING_DELETING_ROTATING = 1,
            FILLING_FORMS_SIGNING = 2,
            COMMENTING_FILLING_FORMS_SIGNING = 3,
            ANY_EXCEPT_EXTRACTING = 4
        };

        //Discard the unmanaged resources
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Same order as CIhqcParameters: delete the native encryption settings, then always
            // run base.Dispose with the same flag from the finally block.
            if (disposing)
            {
                try
                {
                    DeleteOutputParameters();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    _DeleteOutputParameters();
                }
                finally
                {
                    base.Dispose(false);
                }
            }

        }

        private void DeleteOutputParameters()
        {
            _DeleteOutputParameters();
        }

        private unsafe void _DeleteOutputParameters()
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }

        /// <summary>
        /// Native encryption settings owned by this wrapper, deleted by _DeleteOutputParameters.
        /// </summary>
        internal unsafe IDRS.DOCUMENT_OUTPUT.CEncryptionParameters* m_pUnmanagedObject;
    }

    public class CExcelMLOutputParameters : CLayoutDocumentOutputParameters
    {
        /// <summary>
        /// This class derives from the layout parameters directly, not from the HTML branch.
        /// </summary>
        protected CExcelMLOutputParameters()
        {
        }
    }

}
