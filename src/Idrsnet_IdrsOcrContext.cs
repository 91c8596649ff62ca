/*
 * Builds a native OCR context from a list of languages and exposes its settings and detected text
 * properties. The constructor counts the languages, allocates a native context with that many
 * slots through the shared CBaseContext pointer, and fills the slots in order. Properties cast
 * that pointer to the OCR context type to read or write its fields. The user lexicon is copied
 * into an unmanaged string buffer that lives only for the native call. Disposal adds no work of
 * its own and lets CBaseContext delete the native object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class COcrContext : CBaseContext
    {
        /// <summary>
        /// Creates a context that recognizes the given languages
        /// </summary>
        public unsafe COcrContext(IEnumerable<Language> argLanguages)
        {
            // argLanguages is enumerated twice, once to count and once to fill, so it must yield
            // the same items both times; otherwise the count and the writes into Values would not
            // match.
            m_pUnmanagedObject = (IDRS.CBaseContext*)IDRS.CBaseContext.New<IDRS.COcrContext>(GetListCount(argLanguages));
            int iIndex = 0;
            foreach (Language lLanguage in argLanguages)
            {
                // Stores each Language as its underlying integer value, in enumeration order
                // starting at slot 0.
                m_pUnmanagedObject->Values[iIndex++] = (int)lLanguage;
            }
        }

        #region Native accessors
        private unsafe IDRS.CTextProperties.TEXT_DIRECTION _GetTextDirection()
        {
            return ((IDRS.COcrContext*)m_pUnmanagedObject)->TextDirection;
        }

        private unsafe void _SetTextDirection(IDRS.CTextProperties.TEXT_DIRECTION tdTextDirection)
        {
            ((IDRS.COcrContext*)m_pUnmanagedObject)->TextDirection = tdTextDirection;
        }

        /// <summary>
        /// Passes a raw UTF-16 pointer straight to CBaseContext.SetLexicon; the caller owns and
        /// frees the buffer.
        /// </summary>
        private unsafe void _SetUserLexicon(char* pLexicon)
        {
            IDRS.CBaseContext.SetLexicon(m_pUnmanagedObject, pLexicon);
        }

        private unsafe void _UnsetUserLexicon()
        {
            // Passing a null pointer is how the UserLexicon setter clears the lexicon.
            IDRS.CBaseContext.SetLexicon(m_pUnmanagedObject, null);
        }

        private unsafe int _GetTextType()
        {
            return ((IDRS.COcrContext*)m_pUnmanagedObject)->TextType;
        }

        private unsafe int _GetTextSpacing()
        {
            return ((IDRS.COcrContext*)m_pUnmanagedObject)->TextSpacing;
        }

        private unsafe uint _GetCharactersPerInch()
        {
            return ((IDRS.COcrContext*)m_pUnmanagedObject)->CharactersPerInch;
        }

        #endregion
        #region Public API Functions
        private void SetPhaseInternal()
        {
            
        }

        private void ApplyUserLexiconInternal()
        {
            
        }

        #endregion
        #region Public API properties
        /// <summary>
        /// Type of text direction
        /// </summary>
        public eTextDirection TextDirection
        {
            get
            {
                eTextDirection ed = (eTextDirection)_GetTextDirection();
                GC.KeepAlive(this);
                return ed;
            }
            set{_SetTextDirection((IDRS.CTextProperties.TEXT_DIRECTION)value);GC.KeepAlive(this);}
        }

        /// <summary>
        /// User lexicon 
        /// </summary>
        public unsafe string UserLexicon
        {
            // Write-only: there is no getter, so the current lexicon cannot be read back through
            // this wrapper.
            set
            {
                if (value == null)
                {
                    _UnsetUserLexicon();
                }
                else
                {
                    // Copies the string into an unmanaged, null-terminated UTF-16 buffer. The
                    // buffer is freed right after SetLexicon returns, so the pointer is valid only
                    // during that call.
                    IntPtr buffer_ptr = Marshal.StringToHGlobalUni(value);
                    char* buffer = (char*)buffer_ptr.ToPointer();
                    _SetUserLexicon(buffer);
                    Marshal.FreeHGlobal(buffer_ptr);
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Type of text on the first page of the batch.
        /// Can be eTextType_Undefined, eTextType_Latin or eTextType_CJK.
        /// </summary>
        public eTextType TextType
        {
            // Read-only value from the native context, cast to eTextType by number.
            get
            {
                eTextType tt = (eTextType)_GetTextType();
                GC.KeepAlive(this);
                return tt;
            } 
        }

        /// <summary>
        /// Type of text spacing on the first page of the batch.
        /// Can be eTextSpacing_Normal or eTextSpacing_Small.
        /// </summary>
        public eTextSpacing TextSpacing
        {
            get
            {
                eTextSpacing ts = (eTextSpacing)_GetTextSpacing();
                GC.KeepAlive(this);
                return ts;
            }
        }

        /// <summary>
        /// Approximate amount of characters in one inch.
        /// </summary>
        public int CharactersPerInch
        {
            get
            {
                // The unsigned native count is cast to int, so any value above int.MaxValue would
                // come back negative.
                uint cpi = _GetCharactersPerInch();
                GC.KeepAlive(this);
                return (int)cpi;
            }
        }

        #endregion
        #region Helper functions
        /// <summary>
        /// Counts by stepping an enumerator to the end: an empty sequence gives 0, and three
        /// languages give 3.
        /// </summary>
        private int GetListCount(IEnumerable<Language> argLanguages)
        {
            int res;
            IEnumerator<Language> enumerator = argLanguages.GetEnumerator();
            res = 0;
            if (enumerator.MoveNext())
            {
                do
                    ++res;
                while (enumerator.MoveNext());
            }
            return res;
        }

        #endregion
        //Discard the unmanaged resources
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Neither branch adds work before base.Dispose. CBaseContext then deletes the native
            // context through the shared pointer and receives the same flag.
            if (disposing)
            {
                try
                {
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
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

    }
}
