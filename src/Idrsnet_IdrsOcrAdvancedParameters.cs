using System;
using System.Runtime.CompilerServices;

namespace IDRSNET
{
    public partial class COcrContextAdvancedParameters : System.IDisposable
    {
        #region Implementation of IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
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
                bool sc = _GetSeparateCharacters(m_pOcrContxtAdvPar) == 1;
                GC.KeepAlive(this);
                return sc;
            }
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
                uint mfp = _GetMinFinePitch(m_pOcrContxtAdvPar);
                GC.KeepAlive(this);
                return (int)mfp;

            }
            set { _SetMinFinePitch((uint)value); GC.KeepAlive(this);}
        }

        /// <summary>
        /// Set filter - to be used for segmentation process.
        /// </summary>
        public unsafe eSegmentationFilter SegmentationFilter
        {
            get
            {
                eSegmentationFilter sf = (eSegmentationFilter)_GetSegmentationFilter(m_pOcrContxtAdvPar);
                GC.KeepAlive(this);
                return sf;
            }
            set { _SetSegmentationFilter((IDRS.IDRS_SEGMENTATION_FILTER)value); GC.KeepAlive(this); }
        }


        #endregion

        internal unsafe IDRS.COcrContextAdvancedParameters* m_pOcrContxtAdvPar;
    }

}
