/*
 * Holds one table cell of a recognized document: its text lines, its bounding rectangle, its
 * style, and its grid position as a first column and row plus column and row spans. The full
 * constructor and op_Assign both take a snapshot. Lines are gathered into a new list the cell
 * owns, while the rectangle and style are rebuilt field by field, so the cell keeps its own
 * rectangle and style objects rather than the source's. Equals compares every stored value, then
 * delegates to CIDRSDocCellStyle.Equals, the rectangle's Equals and CIDRSDocLine.Equals for each
 * line pair.
 */
namespace IDRSNET
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class CIDRSDocCell
    {
        /// <summary>
        /// Line objects are stored by reference; only the list itself belongs to the cell.
        /// </summary>
        private List<CIDRSDocLine> m_xLines;
        /// <summary>
        /// Count is taken while m_xLines is filled and is never recomputed, so items added or
        /// removed later through Lines leave it unchanged.
        /// </summary>
        private Int32 m_iLineCount;
        private CIDRSRect m_objCoordinates;
        private CIDRSDocCellStyle m_objCellStyle;
        /// <summary>
        /// Grid indices and spans are stored as given, with no range check; the default constructor
        /// sets all four to 0.
        /// </summary>
        private Int32 m_iFirstCol;
        private Int32 m_iColSpan;
        private Int32 m_iFirstRow;
        private Int32 m_iRowSpan;

        public CIDRSDocCell(
            IEnumerable<CIDRSDocLine> argLines,
            CIDRSRect argRect,
            CIDRSDocCellStyle argStyle,
            Int32 iFirstCol,
            Int32 iColSpan,
            Int32 iFirstRow,
            Int32 iRowSpan)
        {
            // Walks argLines once, counting as it copies: three lines give lineCount 3. A null
            // argLines throws NullReferenceException at GetEnumerator, and an empty sequence
            // yields an empty list with count 0.
            m_xLines = new List<CIDRSDocLine>();
            var lineEnumerator = argLines.GetEnumerator();
            var lineCount = 0;
            if (lineEnumerator.MoveNext())
            {
                do
                {
                    ++lineCount;
                    m_xLines.Add(lineEnumerator.Current);
                }
                while (lineEnumerator.MoveNext());
            }

            m_iLineCount = lineCount;
            // Rectangle and style are rebuilt from the caller's property values, so both argRect
            // and argStyle must be non-null. The style arguments are passed in the exact order of
            // the CIDRSDocCellStyle constructor's parameters.
            m_objCoordinates = new CIDRSRect(argRect.Top, argRect.Left, argRect.Bottom, argRect.Right);
            m_objCellStyle = new CIDRSDocCellStyle(argStyle.HAlign, argStyle.VAlign, argStyle.LeftPadding, argStyle.RightPadding, argStyle.HasTopBorder, argStyle.HasLeftBorder, argStyle.HasBottomBorder, argStyle.HasRightBorder, argStyle.Font, argStyle.BackgroundColor, argStyle.TopBorderColor, argStyle.LeftBorderColor, argStyle.BottomBorderColor, argStyle.RightBorderColor, argStyle.TopBorderWidth, argStyle.LeftBorderWidth, argStyle.BottomBorderWidth, argStyle.RightBorderWidth);
            m_iFirstCol = iFirstCol;
            m_iColSpan = iColSpan;
            m_iFirstRow = iFirstRow;
            m_iRowSpan = iRowSpan;
        }



        public CIDRSDocCell()
        {
            // Starts with no lines, zero count and grid values, and a default rectangle and style.
            Init();
        }



        [SpecialName]
        public CIDRSDocCell op_Assign(CIDRSDocCell argCellToAssign)
        {
            // Needed for self-assignment: otherwise m_xLines would be replaced by an empty list
            // and then copied from that same empty list, dropping every line while m_iLineCount
            // kept its old value.
            if ((Object)this != (Object)argCellToAssign)
            {
                m_xLines = new List<CIDRSDocLine>();
                {
                    var lineEnumerator = argCellToAssign.m_xLines.GetEnumerator();
                    if (lineEnumerator.MoveNext())
                    {
                        do
                        {
                            m_xLines.Add(lineEnumerator.Current);
                        }
                        while (lineEnumerator.MoveNext());
                    }
                }

                m_iLineCount = argCellToAssign.m_iLineCount;
                CIDRSRect rect = argCellToAssign.m_objCoordinates;
                m_objCoordinates = new CIDRSRect(rect.Top, rect.Left, rect.Bottom, rect.Right);
                CIDRSDocCellStyle style = argCellToAssign.m_objCellStyle;
                m_objCellStyle = new CIDRSDocCellStyle(style.HAlign, style.VAlign, style.LeftPadding, style.RightPadding, style.HasTopBorder, style.HasLeftBorder, style.HasBottomBorder, style.HasRightBorder, style.Font, style.BackgroundColor, style.TopBorderColor, style.LeftBorderColor, style.BottomBorderColor, style.RightBorderColor, style.TopBorderWidth, style.LeftBorderWidth, style.BottomBorderWidth, style.RightBorderWidth);
                m_iFirstCol = argCellToAssign.m_iFirstCol;
                m_iColSpan = argCellToAssign.m_iColSpan;
                m_iFirstRow = argCellToAssign.m_iFirstRow;
                m_iRowSpan = argCellToAssign.m_iRowSpan;
            }

            // Returns this so assignments can be chained.
            return this;
        }



        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object argOther)
        {
            // Requires the exact runtime type, so null or an instance of any other type, derived
            // ones included, gives false.
            if ((argOther != null) 
            && (GetType() == argOther.GetType()))
            {
                CIDRSDocCell otherCell = (CIDRSDocCell)argOther;
                // Cheap integer fields are checked first, and && stops at the first mismatch, so
                // style and rectangle Equals run only when counts and grid values all match.
                Boolean isEqual = (m_iLineCount == otherCell.m_iLineCount) 
                && (m_iFirstCol == otherCell.m_iFirstCol) 
                && (m_iColSpan == otherCell.m_iColSpan) 
                && (m_iFirstRow == otherCell.m_iFirstRow) 
                && (m_iRowSpan == otherCell.m_iRowSpan) 
                && m_objCellStyle.Equals(otherCell.m_objCellStyle) 
                && m_objCoordinates.Equals(otherCell.m_objCoordinates);
                var ownLines = m_xLines.GetEnumerator();
                var otherLines = otherCell.m_xLines.GetEnumerator();
                // Pairwise walk that stops at the first unequal pair or when either list runs out.
                // Example: two cells of three lines each that differ only in the second line leave
                // isEqual false after the second pass. Two empty lists break at once and keep
                // isEqual true.
                if (isEqual)
                {
                    do
                    {
                        if (!ownLines.MoveNext() || !otherLines.MoveNext())
                        {
                            break;
                        }
                        CIDRSDocLine otherLine = otherLines.Current;
                        CIDRSDocLine ownLine = ownLines.Current;
                        isEqual = isEqual && ownLine.Equals(otherLine);
                    }
                    while (isEqual);
                }

                return isEqual;
            }

            return false;
        }



        /// <summary>
        /// Returns the cell's own list, not a copy, so edits through it change this cell and its
        /// Equals result.
        /// </summary>
        public IList<CIDRSDocLine> Lines
        {
            get
            {
                return m_xLines;
            }
        }



        public Int32 LineCount
        {
            get
            {
                return m_iLineCount;
            }
        }



        public CIDRSRect Coordinates
        {
            get
            {
                return m_objCoordinates;
            }
        }



        public CIDRSDocCellStyle CellStyle
        {
            get
            {
                return m_objCellStyle;
            }
        }



        public Int32 FirstCol
        {
            get
            {
                return m_iFirstCol;
            }
        }



        public Int32 ColSpan
        {
            get
            {
                return m_iColSpan;
            }
        }



        public Int32 FirstRow
        {
            get
            {
                return m_iFirstRow;
            }
        }



        public Int32 RowSpan
        {
            get
            {
                return m_iRowSpan;
            }
        }



        /// <summary>
        /// Reset used by the default constructor; gives each cell fresh default rectangle and style
        /// objects.
        /// </summary>
        private void Init()
        {
            m_xLines = new List<CIDRSDocLine>();
            m_iLineCount = 0;
            m_objCoordinates = new CIDRSRect();
            m_objCellStyle = new CIDRSDocCellStyle();
            m_iFirstCol = 0;
            m_iColSpan = 0;
            m_iFirstRow = 0;
            m_iRowSpan = 0;
        }
    }
}
