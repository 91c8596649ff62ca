/*
 * Wraps a native OCR advanced-parameters object that is allocated in the constructor and freed by
 * Dispose. Each public property converts between a .NET type and the native field through a
 * private accessor. Booleans are stored as 1 or 0, the fine pitch as an unsigned integer, and the
 * segmentation filter as the native enum. Getter accessors take the pointer as an argument, while
 * setters use the field directly. Most properties call GC.KeepAlive afterwards so the wrapper
 * stays reachable while its native pointer is in use.
 */
using System;
using System.Runtime.CompilerServices;

namespace IDRSNET
{
    public partial class COcrContextAdvancedParameters : System.IDisposable
    {
        #region Implementation of IDisposable

        protected virtual unsafe void Dispose(bool disposing)
        {
            IDRS.Native.Delete(ref m_pOcrContxtAdvPar);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        /// <summary>
        /// Allocates the native object at once, so every property works right after construction;
        /// Dispose(bool) later frees this same pointer.
        /// </summary>
        public unsafe COcrContextAdvancedParameters()
        {
            m_pOcrContxtAdvPar = IDRS.Native.New<IDRS.COcrContextAdvancedParameters>();
        }

        #region Native accessors

        /// <summary>
        /// Reads through the pointer passed in; every caller here passes m_pOcrContxtAdvPar.
        /// </summary>
        private unsafe int _GetSeparateCharacters(IDRS.COcrContextAdvancedParameters* pParameters)
        {
            return pParameters->SeparateCharacters;
        }

        private unsafe void _SetSeparateCharacters(int iValue)
        {
            m_pOcrContxtAdvPar->SeparateCharacters = iValue;
        }

        private unsafe int _GetCleanupRectangles(IDRS.COcrContextAdvancedParameters* pParameters)
        {
            return pParameters->CleanupRectangles;
        }

        private unsafe void _SetCleanupRectangles(int iValue)
        {
            m_pOcrContxtAdvPar->CleanupRectangles = iValue;
        }

        private unsafe int _GetReadAlternativeSolutions(IDRS.COcrContextAdvancedParameters* pParameters)
        {
            return pParameters->ReadAlternativeSolutions;
        }

        private unsafe void _SetReadAlternativeSolutions(int iValue)
        {
            m_pOcrContxtAdvPar->ReadAlternativeSolutions = iValue;
        }

        private unsafe int _GetKeepDotLeaders(IDRS.COcrContextAdvancedParameters* pParameters)
        {
            return pParameters->KeepDotLeaders;
        }

        private unsafe void _SetKeepDotLeaders(int iValue)
        {
            m_pOcrContxtAdvPar->KeepDotLeaders = iValue;
        }

        private unsafe uint _GetMinFinePitch(IDRS.COcrContextAdvancedParameters* pParameters)
        {
            return pParameters->MinFinePitch;
        }

        private unsafe void _SetMinFinePitch(uint uiValue)
        {
            m_pOcrContxtAdvPar->MinFinePitch = uiValue;
        }

        private unsafe IDRS.IDRS_SEGMENTATION_FILTER _GetSegmentationFilter(IDRS.COcrContextAdvancedParameters* pParameters)
        {
            return pParameters->SegmentationFilter;
        }

        private unsafe void _SetSegmentationFilter(IDRS.IDRS_SEGMENTATION_FILTER sfValue)
        {
            m_pOcrContxtAdvPar->SegmentationFilter = sfValue;
        }

        #endregion
        #region Public API Members

        /// <summary>
        /// Separate joined characters
        /// </summary>
        public unsafe bool SeparateCharacters
        {
            get
            {
                // Only the stored value 1 reads as true; 0 or any other integer in the native
                // field reads as false.
                bool sc = _GetSeparateCharacters(m_pOcrContxtAdvPar) == 1;
                // Keeps this wrapper reachable until the native read has finished, so the GC
                // cannot treat it as dead while its pointer is still in use.
                GC.KeepAlive(this);
                return sc;
            }
            // Writes 1 for true and 0 for false, the encoding the getter checks.
            set{_SetSeparateCharacters(value?1:0);GC.KeepAlive(this);}
        }

        /// <summary>
        /// Clean-up rectangles around paragraph picture.
        /// </summary>
        public unsafe bool EnableCleanupRectangles
        {
            get 
            {

                bool ecr = _GetCleanupRectangles(m_pOcrContxtAdvPar) == 1;
                GC.KeepAlive(this);
                return ecr;
            }
            set { _SetCleanupRectangles(value ? 1 : 0); GC.KeepAlive(this); }
        }

        /// <summary>
        /// Read alternative solutions.
        /// </summary>
        public unsafe bool ReadAlternativeSolutions
        {
            get
            {
                bool as_ = _GetReadAlternativeSolutions(m_pOcrContxtAdvPar) == 1;
                GC.KeepAlive(this);
                return as_;
            }
            set{ _SetReadAlternativeSolutions(value?1:0); GC.KeepAlive(this);}
        }

        /// <summary>
        /// Keep dot leaders
        /// </summary>
        public unsafe bool FormatKeepDotLeaders
        {
            get 
            {
                // Same rule as the other boolean properties: only 1 reads as true.
                bool fdl = (_GetKeepDotLeaders(m_pOcrContxtAdvPar) == 1);
                return fdl;
            }
            set { _SetKeepDotLeaders(value ? 1 : 0); }
        }

        /// <summary>
        /// Minimal fine pitch to apply.
        /// </summary>
        public unsafe int FinePitch
        {
            get
            {
                // The native value is unsigned, and the cast to int turns values above
                // int.MaxValue negative; for example, 4294967295 reads as -1.
                uint mfp = _GetMinFinePitch(m_pOcrContxtAdvPar);
                GC.KeepAlive(this);
                return (int)mfp;

            }
            // The reverse cast: a negative value such as -1 is stored as 4294967295.
            set { _SetMinFinePitch((uint)value); GC.KeepAlive(this);}
        }

        /// <summary>
        /// Set filter - to be used for segmentation process.
        /// </summary>
        public unsafe eSegmentationFilter SegmentationFilter
        {
            get
            {
                // Converted between the .NET and native enums by numeric value, with no range
                // check in either direction.
                eSegmentationFilter sf = (eSegmentationFilter)_GetSegmentationFilter(m_pOcrContxtAdvPar);
                GC.KeepAlive(this);
                return sf;
            }
            set { _SetSegmentationFilter((IDRS.IDRS_SEGMENTATION_FILTER)value); GC.KeepAlive(this); }
        }


        #endregion

        /// <summary>
        /// Owned native pointer: set by the constructor and passed by reference to
        /// IDRS.Native.Delete on disposal.
        /// </summary>
        internal unsafe IDRS.COcrContextAdvancedParameters* m_pOcrContxtAdvPar;
    }

}
