using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    /// <summary>
    /// Additional format information of a text element.
    /// </summary>
    public class CIDRSDocTextElementFormat
    {
        private bool m_bIsUnderlined;
        private bool m_bIsBold;
        private bool m_bIsItalic;
        private bool m_bIsFixedFont;
        private bool m_bIsDropCapital;
        private bool m_bIsSupscript;
        private bool m_bIsSubscript;
        private bool m_bIsUnderlineStart;
        private bool m_bIsUnderlineEnd;
        /// <summary>
        /// Text direction defaults to eTextDirection.Unknown when Init is used.
        /// </summary>
        private eTextDirection m_tdTextDirection;
        private CIDRSDocFont m_objFont = null;
        private CIDRSColor m_objForeground = null;
        private CIDRSColor m_objBackground = null;
        private int m_iBaseline;

        /// <summary>
        /// For internal use only - Need for Word Output
        /// </summary>
        private List<CIDRSRect> m_xrcBlobCleanupRectangles = null;
        /// <summary>
        /// Set from the number of rectangles read at construction or copied in op_Assign; it is
        /// never recounted from the list.
        /// </summary>
        private int m_iBlobCleanupRectangleCount;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bIsUnderlined">True if row is underlined</param>
        /// <param name="bIsBold">True if row is printed in bold font style</param>
        /// <param name="bIsItalic">True if row is printed in Italic font style</param>
        /// <param name="bIsFixedFont">True if row is in fixed font</param>
        /// <param name="bIsDropCapital">True if row is a drop capital (across multiple rows)</param>
        /// <param name="bIsSupscript">True if row is a supscript</param>
        /// <param name="bIsSubscriptm">True if row is a subscript</param>
        /// <param name="bIsUnderlineStart">True if row starts underlined</param>
        /// <param name="bIsUnderlineEnd">True if row ends underlined</param>
        /// <param name="tdTextDirectio">Text direction of this text row</param>
        /// <param name="argFont">Font of this text row</param>
        /// <param name="argForeground">Foreground color of this text row</param>
        /// <param name="argBackground">Background color of this text row</param>
        /// <param name="iBaseLine">Baseline of this text row </param>
        /// <param name="argRects">Coordinates of the symbols in this text row</param>
        public CIDRSDocTextElementFormat(
            [MarshalAs(UnmanagedType.U1)] bool bIsUnderlined,
            [MarshalAs(UnmanagedType.U1)] bool bIsBold,
            [MarshalAs(UnmanagedType.U1)] bool bIsItalic,
            [MarshalAs(UnmanagedType.U1)] bool bIsFixedFont,
            [MarshalAs(UnmanagedType.U1)] bool bIsDropCapital,
            [MarshalAs(UnmanagedType.U1)] bool bIsSupscript,
            [MarshalAs(UnmanagedType.U1)] bool bIsSubscriptm,
            [MarshalAs(UnmanagedType.U1)] bool bIsUnderlineStart,
            [MarshalAs(UnmanagedType.U1)] bool bIsUnderlineEnd,
            eTextDirection tdTextDirectio,
            CIDRSDocFont argFont,
            CIDRSColor argForeground,
            CIDRSColor argBackground,
            int iBaseLine,
            IEnumerable<CIDRSRect> argRects)
        {
            m_bIsUnderlined = bIsUnderlined;
            m_bIsBold = bIsBold;
            m_bIsItalic = bIsItalic;
            m_bIsFixedFont = bIsFixedFont;
            m_bIsDropCapital = bIsDropCapital;
            m_bIsSupscript = bIsSupscript;
            m_bIsSubscript = bIsSubscriptm;
            m_bIsUnderlineStart = bIsUnderlineStart;
            m_bIsUnderlineEnd = bIsUnderlineEnd;
            m_tdTextDirection = tdTextDirectio;
            // The font is rebuilt from its six values rather than referenced. argFont,
            // argForeground, argBackground and argRects must all be non-null, or a
            // NullReferenceException is thrown.
            m_objFont = new CIDRSDocFont(argFont.Size, argFont.Stretch, argFont.FamilyName, argFont.FontName, argFont.Attributes, argFont.FamilyType);
            // Only red, green and blue are carried into the new colour objects.
            m_objForeground = new CIDRSColor(argForeground.Red, argForeground.Green, argForeground.Blue);
            m_objBackground = new CIDRSColor(argBackground.Red, argBackground.Green, argBackground.Blue);
            m_iBaseline = iBaseLine;

            // The list is new, but the rectangle objects in it are the caller's instances.
            m_xrcBlobCleanupRectangles = new List<CIDRSRect>();
            // argRects is enumerated once, and the count is taken in the same pass. An empty
            // sequence gives an empty list and a count of 0.
            var iCount = 0;
            var xEnumerator = argRects.GetEnumerator();
            if (xEnumerator.MoveNext())
            {
                do
                {
                    ++iCount;
                    m_xrcBlobCleanupRectangles.Add(xEnumerator.Current);
                } while (xEnumerator.MoveNext());
            }
            m_iBlobCleanupRectangleCount = iCount;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CIDRSDocTextElementFormat()
        {
           Init();
        }

        /// <summary>
        /// Assignment operator.
        /// </summary>
        /// <param name="argFormatToAssign">Format to assign.</param>
        /// <returns>Reference to this object</returns>
        public CIDRSDocTextElementFormat op_Assign(CIDRSDocTextElementFormat argFormatToAssign)
        {
            // This is a reference comparison; assigning a format to itself changes nothing.
            if (this != argFormatToAssign)
            {
                m_bIsUnderlined = argFormatToAssign.m_bIsUnderlined;
                m_bIsBold = argFormatToAssign.m_bIsBold;
                m_bIsItalic = argFormatToAssign.m_bIsItalic;
                m_bIsFixedFont = argFormatToAssign.m_bIsFixedFont;
                m_bIsDropCapital = argFormatToAssign.m_bIsDropCapital;
                m_bIsSupscript = argFormatToAssign.m_bIsSupscript;
                m_bIsSubscript = argFormatToAssign.m_bIsSubscript;
                m_bIsUnderlineStart = argFormatToAssign.m_bIsUnderlineStart;
                m_bIsUnderlineEnd = argFormatToAssign.m_bIsUnderlineEnd;
                m_tdTextDirection = argFormatToAssign.m_tdTextDirection;
                var xFont = argFormatToAssign.m_objFont;
                // A new font is built from the source's values, so the two formats never share a
                // font object.
                m_objFont = new CIDRSDocFont(xFont.Size, xFont.Stretch, xFont.FamilyName, xFont.FontName, xFont.Attributes, xFont.FamilyType);
                var xColor = argFormatToAssign.m_objForeground;
                m_objForeground = new CIDRSColor(xColor.Red, xColor.Green, xColor.Blue);
                // xColor is reused for the background; each colour gets its own new object.
                xColor = argFormatToAssign.m_objBackground;
                m_objBackground = new CIDRSColor(xColor.Red, xColor.Green, xColor.Blue);
                m_iBaseline = argFormatToAssign.m_iBaseline;
                // The stored count is copied, not recounted from the copied list.
                m_iBlobCleanupRectangleCount = argFormatToAssign.m_iBlobCleanupRectangleCount;
                // Only the list is new; the rectangle objects are shared with the source format.
                m_xrcBlobCleanupRectangles = new List<CIDRSRect>();
                var xEnumerator = argFormatToAssign.m_xrcBlobCleanupRectangles.GetEnumerator();
                if (xEnumerator.MoveNext())
                {
                    do
                    {
                        m_xrcBlobCleanupRectangles.Add(xEnumerator.Current);
                    } while (xEnumerator.MoveNext());
                }
            }
            return this;
        }        

        /// <summary>
        /// Comparison Operator
        /// </summary>
        /// <param name="argOther">Object to comare</param>
        /// <returns>Whether the objecy is equal to the current object or not</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object argOther)
        {
            if (argOther == null)
            {
                return false;
            }
            else
            {
                // The runtime types must match exactly; a derived instance never equals a base
                // instance.
                if (GetType() != argOther.GetType())
                {
                    return false;
                }
                else
                {
                    var xOther = (CIDRSDocTextElementFormat)argOther;
                    // Every flag, the direction, the baseline and the stored rectangle count must
                    // match. Font and colours are compared with their own Equals.
                    if ((m_bIsUnderlined == xOther.m_bIsUnderlined) &&
                   (m_bIsBold == xOther.m_bIsBold) &&
                   (m_bIsItalic == xOther.m_bIsItalic) &&
                   (m_bIsFixedFont == xOther.m_bIsFixedFont) &&
                   (m_bIsDropCapital == xOther.m_bIsDropCapital) &&
                   (m_bIsSupscript == xOther.m_bIsSupscript) &&
                   (m_bIsSubscript == xOther.m_bIsSubscript) &&
                   (m_bIsUnderlineStart == xOther.m_bIsUnderlineStart) &&
                   (m_bIsUnderlineEnd == xOther.m_bIsUnderlineEnd) &&
                   (m_tdTextDirection == xOther.m_tdTextDirection) &&
                   (m_objFont.Equals(xOther.m_objFont)) &&
                   (m_objForeground.Equals(xOther.m_objForeground)) &&
                   (m_objBackground.Equals(xOther.m_objBackground)) &&
                   (m_iBaseline == xOther.m_iBaseline) &&
                   (m_iBlobCleanupRectangleCount == xOther.m_iBlobCleanupRectangleCount))
                    {
                        // Rectangles are compared pairwise in list order, so the same rectangles
                        // in a different order are unequal.
                        var xThisEnumerator = m_xrcBlobCleanupRectangles.GetEnumerator();
                        var xOtherEnumerator = xOther.m_xrcBlobCleanupRectangles.GetEnumerator();                        
                        while (xThisEnumerator.MoveNext() && xOtherEnumerator.MoveNext())
                        {
                            var thisRect = xThisEnumerator.Current;
                            var otherRect = xOtherEnumerator.Current;
                            if (!(thisRect.Equals(otherRect)))
                            {
                                return false;
                            }                            
                        }            
                        return true;
                    }
                }
            }

            return false;
        }



        /// <summary>
        /// If true row is underlined
        /// </summary>
        public bool IsUnderLined
        {
            // U1 marshals the bool as one byte for interop callers. The same attribute is repeated
            // on each flag getter below.
            [return: MarshalAs(UnmanagedType.U1)]
            get 
	        { 
		        return m_bIsUnderlined; 
	        }
        }
        /// <summary>
        /// If true row is printed in bold font style
        /// </summary>
        public bool IsBold
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
	        { 
		        return m_bIsBold; 
	        }
        }
        /// <summary>
        /// If true row is printed in Italic font style
        /// </summary>
        public bool IsItalic
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
	        { 
		        return m_bIsItalic;
	        }
        }
        /// <summary>
        /// If true row is in fixed font
        /// </summary>
        public bool IsFixedFont
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
	        { 
		        return m_bIsFixedFont; 
	        }
        }
        /// <summary>
        /// If true row is a drop capital (across multiple rows)
        /// </summary>
        public bool IsDropCapital
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
	        { 
		        return m_bIsDropCapital; 
	        }
        }
        /// <summary>
        /// If true row is a supscript
        /// </summary>
        public bool IsSupscript
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
	        { 
		        return m_bIsSupscript; 
	        }
        }
        /// <summary>
        /// If true row is a subscript
        /// </summary>
        public bool IsSubscript
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
	        { 
		        return m_bIsSubscript; 
	        }
        }
        /// <summary>
        /// If true row starts underlined
        /// </summary>
        public bool IsUnderlineStart
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
	        { 
		        return m_bIsUnderlineStart; 
	        }
        }
        /// <summary>
        /// If true row ends underlined
        /// </summary>
        public bool IsUnderlineEnd
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
	        { 
		        return m_bIsUnderlineEnd; 
	        }
        }
        /// <summary>
        /// Text direction of this text row
        /// </summary>
        public eTextDirection TextDirection
        {
            get
            {
                return m_tdTextDirection;
            }
        }
        /// <summary>
        /// Font of this text row
        /// </summary>
        public CIDRSDocFont Font
        {
            get
            {
                return m_objFont;
            }
        }
        /// <summary>
        /// Foreground color of this text row
        /// </summary>
        public CIDRSColor ForegroundColor
        {
            get
            {
                return m_objForeground;
            }
        }
        /// <summary>
        /// Background color of this text row
        /// </summary>
        public CIDRSColor BackgroundColor
        {
            get
            {
                return m_objBackground;
            }
        }
        /// <summary>
        /// Baseline of this text row
        /// </summary>
        public int BaseLine
        {
            get
            {
                return m_iBaseline;
            }
        }
        /// <summary>
        /// Coordinates of the symbols in this text row
        /// </summary>
        public IList<CIDRSRect> BlobCleanupRectangles
        {
            get
            {
                // This returns the live list. Edits made through it do not update
                // BlobCleanupRectangleCount.
                return m_xrcBlobCleanupRectangles;
            }
        }
        /// <summary>
        /// Number of symbols in this text row
        /// </summary>
        public int BlobCleanupRectangleCount
        {
            get
            {
                // The count recorded at construction or assignment; it does not follow later edits
                // to the list.
                return m_iBlobCleanupRectangleCount;
            }
        }


        /// <summary>
        /// Initialize the format information
        /// </summary>
        private void Init()
        {
           m_bIsUnderlined = false;
           m_bIsBold = false;
           m_bIsItalic = false;
           m_bIsFixedFont = false;
           m_bIsDropCapital = false;
           m_bIsSupscript = false;
           m_bIsSubscript = false;
           m_bIsUnderlineStart = false;
           m_bIsUnderlineEnd = false;
           // The defaults are all flags false, direction Unknown, default font and colours,
           // baseline 0 and no rectangles.
           m_tdTextDirection = eTextDirection.Unknown;
           m_objFont = new CIDRSDocFont();
           m_objForeground = new CIDRSColor();
           m_objBackground = new CIDRSColor();
           m_iBaseline = 0;
           m_xrcBlobCleanupRectangles = new List<CIDRSRect>();
           m_iBlobCleanupRectangleCount = 0;
        }
    }
}
