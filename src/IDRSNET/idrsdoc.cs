/*
 * Classes that hold the layout of a recognized document page: a page has size, margins,
 * resolution, a main language, zones and a page format. The page format holds fonts, sections,
 * geometrical shapes, cell styles and paragraph styles, and a section holds columns and zones. A
 * zone holds its type, style, rectangle, barcode, table and text parts and a list of points. Each
 * class has a full constructor that copies the given sequences into new lists and records their
 * counts, an empty constructor that sets defaults through Init, an op_Assign that copies another
 * instance into this one, and an Equals that compares values rather than references.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
namespace IDRSNET
{
    /// <summary>
    /// Represents a joint of document zone with its' attributes
    /// </summary>
    public class CIDRSDocZone
    {
        /// <summary>
        /// type of zone (zone of table, text or barcode only)
        /// </summary>
        private eZoneType m_ztZoneType;
        /// <summary>
        /// style of zone
        /// </summary>
        private uint m_uiZoneStyle;
        /// <summary>
        /// zone coordinates
        /// </summary>
        private CIDRSRect m_objCoordinates;
        /// <summary>
        /// Barcode values
        /// </summary>
        private CIDRSDocZoneBarcode m_objBarcodeZone;
        /// <summary>
        /// Table structure
        /// </summary>
        private CIDRSDocZoneTable m_objTableZone;
        /// <summary>
        /// Text lines structures array
        /// </summary>
        private CIDRSDocZoneText m_objTextZone;
        /// <summary>
        /// quantity of geometric points in array
        /// </summary>
        private int m_iPointCount;
        /// <summary>
        /// Array of geometric points
        /// </summary>
        private List<CIDRSPoint> m_xPoints;

        /// <summary>
        /// Constructor
        /// </summary>
        public CIDRSDocZone(eZoneType ztZoneType, uint uiZoneStyle, CIDRSRect argRect, CIDRSDocZoneBarcode argBcodeZone, CIDRSDocZoneTable argZoneTable, CIDRSDocZoneText argZoneText, IEnumerable<CIDRSPoint> argPoints)
        {
            // Every argument must be non-null, because each one is dereferenced here without a
            // check. The rectangle and the barcode, table and text parts are rebuilt through their
            // own constructors from the caller's data, so this zone never holds the caller's part
            // objects themselves.
            m_ztZoneType = ztZoneType;
            m_uiZoneStyle = uiZoneStyle;
            // The arguments go in top, left, bottom, right order, the same order used for every
            // CIDRSRect built in this file.
            m_objCoordinates = new CIDRSRect(argRect.Top, argRect.Left, argRect.Bottom, argRect.Right);
            m_objBarcodeZone = new CIDRSDocZoneBarcode(argBcodeZone.BarcodeDataVector);
            m_objTableZone = new CIDRSDocZoneTable(argZoneTable.Cells);
            m_objTextZone = new CIDRSDocZoneText(argZoneText.Lines, argZoneText.ZoneTextFormat);
            // The points are walked once through their enumerator, so argPoints may be any
            // sequence, including one produced lazily. Each element is counted as it is added.
            IEnumerator<CIDRSPoint> pointEnumerator;
            var pointCount = 0;
            // A new list is created, so later changes to the caller's collection do not add or
            // remove points here.
            m_xPoints = new List<CIDRSPoint>();
            pointEnumerator = argPoints.GetEnumerator();
            while (pointEnumerator.MoveNext())
            {
                pointCount++;
                m_xPoints.Add(pointEnumerator.Current);
            }
            // PointCount is the tally taken during this loop and is kept in its own field. For a
            // sequence of three points the loop runs three times and stores 3.
            m_iPointCount = pointCount;
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public CIDRSDocZone()
        {
            // Every field gets a default: a text zone with style 0, a default rectangle, empty
            // barcode, table and text parts, and no points.
            Init();
        }

        /// <summary>
        /// Copies every field of argZoneToAssign into this zone and returns this, so calls can be
        /// chained. If the source already compares equal, including when it is this zone itself,
        /// nothing is changed.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public CIDRSDocZone op_Assign(CIDRSDocZone argZoneToAssign)
        {
            // Equals returns false for null, so a null argument gets past this test, and the field
            // reads below then throw NullReferenceException.
            if (!Equals(argZoneToAssign))
            {
                m_ztZoneType = argZoneToAssign.m_ztZoneType;
                m_uiZoneStyle = argZoneToAssign.m_uiZoneStyle;
                // The count is copied as stored in the source, not recounted from its list.
                m_iPointCount = argZoneToAssign.m_iPointCount;
                CIDRSRect sourceRect = argZoneToAssign.m_objCoordinates;
                // A new rectangle is built so the two zones never share one CIDRSRect instance.
                m_objCoordinates = new CIDRSRect(sourceRect.Top, sourceRect.Left, sourceRect.Bottom, sourceRect.Right);
                IEnumerator<CIDRSPoint> pointEnumerator;
                CIDRSDocZoneText sourceTextZone;
                CIDRSDocZoneTable sourceTableZone;
                var sourceBarcodeZone = argZoneToAssign.m_objBarcodeZone;
                // Each part is replaced by a new object built from the source part's data, just as
                // the full constructor does.
                m_objBarcodeZone = new CIDRSDocZoneBarcode(sourceBarcodeZone.BarcodeDataVector);
                sourceTableZone = argZoneToAssign.m_objTableZone;
                m_objTableZone = new CIDRSDocZoneTable(sourceTableZone.Cells);
                sourceTextZone = argZoneToAssign.m_objTextZone;
                m_objTextZone = new CIDRSDocZoneText(sourceTextZone.Lines, sourceTextZone.ZoneTextFormat);
                // A new list is filled with the source's points, so adding or removing points in
                // one zone's list later does not change the other zone's list.
                m_xPoints = new List<CIDRSPoint>();
                pointEnumerator = argZoneToAssign.m_xPoints.GetEnumerator();
                while (pointEnumerator.MoveNext())
                {
                    m_xPoints.Add(pointEnumerator.Current);
                }
            }
            return this;
        }

        /// <summary>
        /// Two zones are equal when their runtime types, type, style, rectangle, point count and
        /// barcode, text and table parts all match, and their points match pair by pair in order.
        /// MarshalAs makes the bool cross to unmanaged code as a one-byte value.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object argOther)
        {
            // The exact runtime type must match, so a derived-class instance never equals a plain
            // CIDRSDocZone. Null gives false.
            if (argOther != null && GetType() == argOther.GetType())
            {
                CIDRSDocZone otherZone = (CIDRSDocZone)argOther;
                // && stops at the first mismatch. The part comparisons therefore run only when the
                // scalar fields, rectangle and point count already agree, and the point walk runs
                // only when all of these agree.
                bool isEqual = m_ztZoneType == otherZone.m_ztZoneType && m_uiZoneStyle == otherZone.m_uiZoneStyle && m_objCoordinates.Equals(otherZone.m_objCoordinates) && m_iPointCount == otherZone.m_iPointCount && m_objBarcodeZone.Equals(otherZone.m_objBarcodeZone) && m_objTextZone.Equals(otherZone.m_objTextZone) && m_objTableZone.Equals(otherZone.m_objTableZone);
                if (isEqual)
                {
                    IEnumerator<CIDRSPoint> ownPoints = m_xPoints.GetEnumerator();
                    IEnumerator<CIDRSPoint> otherPoints = otherZone.m_xPoints.GetEnumerator();
                    // Both enumerators advance together, and the loop ends as soon as either list
                    // runs out. Example: if each zone has two points and only the second pair
                    // differs, the first pass matches, and the second sets isEqual to false and
                    // breaks.
                    while (ownPoints.MoveNext() && otherPoints.MoveNext())
                    {
                        if (!ownPoints.Current.Equals(otherPoints.Current))
                        {
                            isEqual = false;
                            break;
                        }
                    }
                }
                return isEqual;
            }
            return false;
        }

        /// <summary>
        /// type of zone (zone of table, text or barcode only)
        /// </summary>
        public eZoneType ZoneType
        {
            get { return m_ztZoneType; }
        }

        /// <summary>
        /// style of zone
        /// </summary>
        public uint ZoneStyle
        {
            get { return m_uiZoneStyle; }
        }

        /// <summary>
        /// zone coordinates
        /// </summary>
        public CIDRSRect Coordinates
        {
            get { return m_objCoordinates; }
        }

        /// <summary>
        /// Barcode values
        /// </summary>
        public CIDRSDocZoneBarcode BarcodeZone
        {
            get { return m_objBarcodeZone; }
        }

        /// <summary>
        /// Table structure
        /// </summary>
        public CIDRSDocZoneTable TableZone
        {
            get { return m_objTableZone; }
        }

        /// <summary>
        /// Text lines structures array
        /// </summary>
        public CIDRSDocZoneText TextZone
        {
            get { return m_objTextZone; }
        }

        /// <summary>
        /// quantity of geometric points in array
        /// </summary>
        public int PointCount
        {
            // Reports the count stored at construction or assignment, not a live count of Points.
            get { return m_iPointCount; }
        }

        /// <summary>
        /// Array of geometric points
        /// </summary>
        public IList<CIDRSPoint> Points
        {
            // Returns the zone's own list as IList, so callers can change its contents directly.
            // PointCount does not follow such changes.
            get { return m_xPoints; }
        }

        /// <summary>
        /// Initalization method
        /// </summary>
        private void Init()
        {
            // Called only from the empty constructor. It sets the default type to eZoneType.Text.
            m_ztZoneType = eZoneType.Text;
            m_uiZoneStyle = 0;
            m_objCoordinates = new CIDRSRect();
            m_objBarcodeZone = new CIDRSDocZoneBarcode();
            m_objTableZone = new CIDRSDocZoneTable();
            m_objTextZone = new CIDRSDocZoneText();
            m_iPointCount = 0;
            m_xPoints = new List<CIDRSPoint>();
        }
    }

    /// <summary>
    /// Represents a joint of document partition with its' attributes
    /// </summary>
    public class CIDRSDocSection
    {
        /// <summary>
        /// Section coordinates
        /// </summary>
        private CIDRSRect m_objCoordinates;
        /// <summary>
        /// Quantity of defined colums in array
        /// </summary>
        private int m_iColumnCount;
        /// <summary>
        /// Section columns array
        /// </summary>
        private List<CIDRSDocColumn> m_xColumns;
        /// <summary>
        /// Quantity of defined document zones in array
        /// </summary>
        private int m_iZoneCount;
        /// <summary>
        /// Array of zones
        /// </summary>
        private List<CIDRSDocZone> m_xZones;

        /// <summary>
        /// Constructor
        /// </summary>
        public CIDRSDocSection(CIDRSRect argRect, IEnumerable<CIDRSDocColumn> argColumns, IEnumerable<CIDRSDocZone> argZones)
        {
            // The rectangle is rebuilt, and the columns and zones are copied into new lists in the
            // order their sequences yield them. The zones stored are the same CIDRSDocZone objects
            // the caller passed. All three arguments must be non-null.
            m_objCoordinates = new CIDRSRect(argRect.Top, argRect.Left, argRect.Bottom, argRect.Right);
            IEnumerator<CIDRSDocZone> zoneEnumerator;
            int zoneCount;
            IEnumerator<CIDRSDocColumn> columnEnumerator;
            var columnCount = 0;
            m_xColumns = new List<CIDRSDocColumn>();
            columnEnumerator = argColumns.GetEnumerator();
            while (columnEnumerator.MoveNext())
            {
                columnCount++;
                m_xColumns.Add(columnEnumerator.Current);
            }
            // The count is the number of elements enumerated. For two columns the loop runs twice
            // and stores 2.
            m_iColumnCount = columnCount;
            zoneCount = 0;
            m_xZones = new List<CIDRSDocZone>();
            zoneEnumerator = argZones.GetEnumerator();
            while (zoneEnumerator.MoveNext())
            {
                zoneCount++;
                m_xZones.Add(zoneEnumerator.Current);
            }
            // An empty zone sequence still leaves a new, empty list and a count of 0.
            m_iZoneCount = zoneCount;
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public CIDRSDocSection()
        {
            // Sets a default rectangle, zero counts and two empty lists.
            Init();
        }

        /// <summary>
        /// Copies the rectangle, both counts and both lists' contents from argSectionToAssign and
        /// returns this. If the two already compare equal, nothing is changed. Unlike
        /// CIDRSDocZone.op_Assign, the zones are not rebuilt.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public CIDRSDocSection op_Assign(CIDRSDocSection argSectionToAssign)
        {
            // A null argument passes this test, because Equals gives false for null, and then
            // throws on the first field read.
            if (!Equals(argSectionToAssign))
            {
                CIDRSRect sourceRect = argSectionToAssign.m_objCoordinates;
                m_objCoordinates = new CIDRSRect(sourceRect.Top, sourceRect.Left, sourceRect.Bottom, sourceRect.Right);
                m_iColumnCount = argSectionToAssign.m_iColumnCount;
                m_iZoneCount = argSectionToAssign.m_iZoneCount;
                m_xColumns = new List<CIDRSDocColumn>();
                IEnumerator<CIDRSDocZone> zoneEnumerator;
                var columnEnumerator = argSectionToAssign.m_xColumns.GetEnumerator();
                while (columnEnumerator.MoveNext())
                {
                    m_xColumns.Add(columnEnumerator.Current);
                }
                // The new list holds the same CIDRSDocZone objects as the source section. Calling
                // op_Assign on one of those zones therefore changes it in both sections.
                m_xZones = new List<CIDRSDocZone>();
                zoneEnumerator = argSectionToAssign.m_xZones.GetEnumerator();
                while (zoneEnumerator.MoveNext())
                {
                    m_xZones.Add(zoneEnumerator.Current);
                }
            }
            return this;
        }

        /// <summary>
        /// Sections are equal when their runtime types match, their column counts, zone counts and
        /// rectangles are equal, and then their columns and their zones match pair by pair in list
        /// order.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object argOther)
        {
            if (argOther != null && GetType() == argOther.GetType())
            {
                CIDRSDocSection otherSection = (CIDRSDocSection)argOther;
                // The counts and rectangle are checked first, so the element walks are skipped on
                // a cheap mismatch.
                bool isEqual = m_iColumnCount == otherSection.m_iColumnCount && m_iZoneCount == otherSection.m_iZoneCount && m_objCoordinates.Equals(otherSection.m_objCoordinates);
                if (isEqual)
                {
                    IEnumerator<CIDRSDocColumn> ownColumns = m_xColumns.GetEnumerator();
                    IEnumerator<CIDRSDocColumn> otherColumns = otherSection.m_xColumns.GetEnumerator();
                    // The walk stops when either list ends or at the first pair that differs.
                    while (ownColumns.MoveNext() && otherColumns.MoveNext())
                    {
                        if (!ownColumns.Current.Equals(otherColumns.Current))
                        {
                            isEqual = false;
                            break;
                        }
                    }
                }
                // The zone walk runs only if every column matched. Each zone pair is compared with
                // CIDRSDocZone.Equals, which in turn walks that zone's points.
                if (isEqual)
                {
                    IEnumerator<CIDRSDocZone> ownZones = m_xZones.GetEnumerator();
                    IEnumerator<CIDRSDocZone> otherZones = otherSection.m_xZones.GetEnumerator();
                    while (ownZones.MoveNext() && otherZones.MoveNext())
                    {
                        if (!ownZones.Current.Equals(otherZones.Current))
                        {
                            isEqual = false;
                            break;
                        }
                    }
                }
                return isEqual;
            }
            return false;
        }

        /// <summary>
        /// Section coordinates
        /// </summary>
        public CIDRSRect Coordinates
        {
            get { return m_objCoordinates; }
        }

        /// <summary>
        /// Quantity of defined colums in array
        /// </summary>
        public int ColumnCount
        {
            get { return m_iColumnCount; }
        }

        /// <summary>
        /// Section columns array
        /// </summary>
        public IList<CIDRSDocColumn> Columns
        {
            // Columns and Zones return the section's own lists. ColumnCount and ZoneCount keep the
            // values counted when the section was built or assigned.
            get { return m_xColumns; }
        }

        /// <summary>
        /// Quantity of defined document zones in array
        /// </summary>
        public int ZoneCount
        {
            get { return m_iZoneCount; }
        }

        /// <summary>
        /// Array of zones
        /// </summary>
        public IList<CIDRSDocZone> Zones
        {
            get { return m_xZones; }
        }

        /// <summary>
        /// Initalization method
        /// </summary>
        private void Init()
        {
            // Only the empty constructor calls this.
            m_objCoordinates = new CIDRSRect();
            m_iColumnCount = 0;
            m_xColumns = new List<CIDRSDocColumn>();
            m_iZoneCount = 0;
            m_xZones = new List<CIDRSDocZone>();
        }
    }

    /// <summary>
    /// Represents a class with the page format attributes
    /// </summary>
    public class CIDRSDocPageFormat
    {
        /// <summary>
        /// Document fonts structures array
        /// </summary>
        private List<CIDRSDocFont> m_xFonts;
        /// <summary>
        /// Quantity of defined fonts in array
        /// </summary>
        private int m_iFontCount;
        /// <summary>
        /// Document sections structures array
        /// </summary>
        private List<CIDRSDocSection> m_xSections;
        /// <summary>
        /// Quantity of defined sections in array
        /// </summary>
        private int m_iSectionCount;
        /// <summary>
        /// Array of structures describing geometrical forms
        /// </summary>
        private List<CIDRSDocGeometricalShape> m_xGeometricalShapes;
        /// <summary>
        /// Quantity of defined geometrical structures
        /// </summary>
        private int m_iGeometricalShapeCount;
        /// <summary>
        /// Quantity of defined document cell stryles in array
        /// </summary>
        private int m_iCellStyleCount;
        /// <summary>
        /// Array of the document cell structures
        /// </summary>
        private List<CIDRSDocCellStyle> m_xCellStyles;
        /// <summary>
        /// Quantity of defined document paragraph stryles in array
        /// </summary>
        private int m_iParagraphStyleCount;
        /// <summary>
        /// Array of the document paragraph structures
        /// </summary>
        private List<CIDRSDocParagraphStyle> m_xParagraphStyles;

        /// <summary>
        /// Constructor
        /// </summary>
        public CIDRSDocPageFormat(IEnumerable<CIDRSDocFont> argFonts, IEnumerable<CIDRSDocSection> argSections, IEnumerable<CIDRSDocGeometricalShape> argShapes, IEnumerable<CIDRSDocCellStyle> argCellStyles, IEnumerable<CIDRSDocParagraphStyle> argParagraphStyles)
        {
            // Init must run first: it creates the five empty lists that the Copy calls append
            // into. Each count field is set from the number its Copy call returns. Every argument
            // must be non-null, since its enumerator is requested without a check.
            Init();
            // For three fonts, CopyFonts adds three entries to the empty m_xFonts and returns 3.
            m_iFontCount = CopyFonts(argFonts, m_xFonts);
            m_iSectionCount = CopySections(argSections, m_xSections);
            m_iGeometricalShapeCount = CopyGeometricalShapes(argShapes, m_xGeometricalShapes);
            m_iCellStyleCount = CopyCellStyles(argCellStyles, m_xCellStyles);
            m_iParagraphStyleCount = CopyParagraphStyles(argParagraphStyles, m_xParagraphStyles);
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public CIDRSDocPageFormat()
        {
            // Leaves all five lists empty and all five counts zero.
            Init();
        }

        /// <summary>
        /// The guard here is reference identity. The class defines no == operator, so the test
        /// compares references, and a separate format with equal contents is still copied again.
        /// Init runs first so that every list starts empty; without it, the copies would be
        /// appended after the old elements and the counts would cover only the new ones.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public CIDRSDocPageFormat op_Assign(CIDRSDocPageFormat argPageFormatToAssign)
        {
            if (this != argPageFormatToAssign)
            {
                Init();
                // Each Copy call reads the source's list and fills the new list created by Init.
                // The two formats end up with separate lists that hold the same element objects.
                m_iFontCount = CopyFonts(argPageFormatToAssign.m_xFonts, m_xFonts);
                m_iSectionCount = CopySections(argPageFormatToAssign.m_xSections, m_xSections);
                m_iGeometricalShapeCount = CopyGeometricalShapes(argPageFormatToAssign.m_xGeometricalShapes, m_xGeometricalShapes);
                m_iCellStyleCount = CopyCellStyles(argPageFormatToAssign.m_xCellStyles, m_xCellStyles);
                m_iParagraphStyleCount = CopyParagraphStyles(argPageFormatToAssign.m_xParagraphStyles, m_xParagraphStyles);
            }
            return this;
        }

        /// <summary>
        /// All five counts are compared first, then each collection in turn. &amp;&amp; stops at
        /// the first mismatch, so the element helpers run only after every count agrees.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object argOther)
        {
            if (argOther != null && GetType() == argOther.GetType())
            {
                CIDRSDocPageFormat otherFormat = (CIDRSDocPageFormat)argOther;
                return m_iFontCount == otherFormat.m_iFontCount && m_iSectionCount == otherFormat.m_iSectionCount && m_iCellStyleCount == otherFormat.m_iCellStyleCount && m_iParagraphStyleCount == otherFormat.m_iParagraphStyleCount && m_iGeometricalShapeCount == otherFormat.m_iGeometricalShapeCount && AreFontsEqual(m_xFonts, otherFormat.m_xFonts) && AreSectionsEqual(m_xSections, otherFormat.m_xSections) && AreGeometricalShapesEqual(m_xGeometricalShapes, otherFormat.m_xGeometricalShapes) && AreCellStylesEqual(m_xCellStyles, otherFormat.m_xCellStyles) && AreParagraphStylesEqual(m_xParagraphStyles, otherFormat.m_xParagraphStyles);
            }
            return false;
        }

        /// <summary>
        /// Document fonts structures array
        /// </summary>
        public IList<CIDRSDocFont> Fonts
        {
            get { return m_xFonts; }
        }

        /// <summary>
        /// Quantity of defined fonts in array
        /// </summary>
        public int FontCount
        {
            get { return m_iFontCount; }
        }

        /// <summary>
        /// Document sections structures array
        /// </summary>
        public IList<CIDRSDocSection> Sections
        {
            get { return m_xSections; }
        }

        /// <summary>
        /// Quantity of defined sections in array
        /// </summary>
        public int SectionCount
        {
            get { return m_iSectionCount; }
        }

        /// <summary>
        /// Array of structures describing geometrical forms
        /// </summary>
        public IList<CIDRSDocGeometricalShape> GeometricalShapes
        {
            get { return m_xGeometricalShapes; }
        }

        /// <summary>
        /// Quantity of defined geometrical structures
        /// </summary>
        public int GeometricalShapeCount
        {
            get { return m_iGeometricalShapeCount; }
        }

        /// <summary>
        /// Quantity of defined document cell stryles in array
        /// </summary>
        public int CellStyleCount
        {
            get { return m_iCellStyleCount; }
        }

        /// <summary>
        /// Array of the document cell structures
        /// </summary>
        public IList<CIDRSDocCellStyle> CellStyles
        {
            get { return m_xCellStyles; }
        }

        /// <summary>
        /// Quantity of defined document paragraph stryles in array
        /// </summary>
        public int ParagraphStyleCount
        {
            get { return m_iParagraphStyleCount; }
        }

        /// <summary>
        /// Array of the document paragraph structures
        /// </summary>
        public IList<CIDRSDocParagraphStyle> ParagraphStyles
        {
            get { return m_xParagraphStyles; }
        }

        /// <summary>
        /// Initalization method
        /// </summary>
        private void Init()
        {
            m_iFontCount = 0;
            m_xFonts = new List<CIDRSDocFont>();
            m_iSectionCount = 0;
            m_xSections = new List<CIDRSDocSection>();
            m_iGeometricalShapeCount = 0;
            m_xGeometricalShapes = new List<CIDRSDocGeometricalShape>();
            m_iCellStyleCount = 0;
            m_xCellStyles = new List<CIDRSDocCellStyle>();
            m_iParagraphStyleCount = 0;
            m_xParagraphStyles = new List<CIDRSDocParagraphStyle>();
        }

        /// <summary>
        /// Appends every element of eObjects to lObjects in order and returns how many were added.
        /// lObjects is not cleared here, so the returned count describes the list only when the
        /// list starts empty. An empty sequence adds nothing and returns 0.
        /// </summary>
        private int CopyFonts(IEnumerable<CIDRSDocFont> eObjects, List<CIDRSDocFont> lObjects)
        {
            int count = 0;
            IEnumerator<CIDRSDocFont> enumerator = eObjects.GetEnumerator();
            while (enumerator.MoveNext())
            {
                count++;
                lObjects.Add(enumerator.Current);
            }
            return count;
        }

        /// <summary>
        /// Follows the same append-and-count pattern as CopyFonts. The sections added are the
        /// source's CIDRSDocSection objects themselves, not new ones.
        /// </summary>
        private int CopySections(IEnumerable<CIDRSDocSection> eObjects, List<CIDRSDocSection> lObjects)
        {
            int count = 0;
            IEnumerator<CIDRSDocSection> enumerator = eObjects.GetEnumerator();
            while (enumerator.MoveNext())
            {
                count++;
                lObjects.Add(enumerator.Current);
            }
            return count;
        }

        /// <summary>
        /// Follows the same append-and-count pattern as CopyFonts, for geometrical shapes.
        /// </summary>
        private int CopyGeometricalShapes(IEnumerable<CIDRSDocGeometricalShape> eObjects, List<CIDRSDocGeometricalShape> lObjects)
        {
            int count = 0;
            IEnumerator<CIDRSDocGeometricalShape> enumerator = eObjects.GetEnumerator();
            while (enumerator.MoveNext())
            {
                count++;
                lObjects.Add(enumerator.Current);
            }
            return count;
        }

        /// <summary>
        /// Follows the same append-and-count pattern as CopyFonts, for cell styles.
        /// </summary>
        private int CopyCellStyles(IEnumerable<CIDRSDocCellStyle> eObjects, List<CIDRSDocCellStyle> lObjects)
        {
            int count = 0;
            IEnumerator<CIDRSDocCellStyle> enumerator = eObjects.GetEnumerator();
            while (enumerator.MoveNext())
            {
                count++;
                lObjects.Add(enumerator.Current);
            }
            return count;
        }

        /// <summary>
        /// Follows the same append-and-count pattern as CopyFonts, for paragraph styles.
        /// </summary>
        private int CopyParagraphStyles(IEnumerable<CIDRSDocParagraphStyle> eObjects, List<CIDRSDocParagraphStyle> lObjects)
        {
            int count = 0;
            IEnumerator<CIDRSDocParagraphStyle> enumerator = eObjects.GetEnumerator();
            while (enumerator.MoveNext())
            {
                count++;
                lObjects.Add(enumerator.Current);
            }
            return count;
        }

        /// <summary>
        /// Compares the two lists pair by pair in order and returns false at the first pair whose
        /// Equals fails. When either list runs out, the walk stops and the result is true, which is
        /// why Equals checks the counts before calling this helper. Two empty lists give true.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool AreFontsEqual(List<CIDRSDocFont> lObjects, List<CIDRSDocFont> lOtherObjects)
        {
            IEnumerator<CIDRSDocFont> ownItems = lObjects.GetEnumerator();
            IEnumerator<CIDRSDocFont> otherItems = lOtherObjects.GetEnumerator();
            while (ownItems.MoveNext() && otherItems.MoveNext())
            {
                if (!ownItems.Current.Equals(otherItems.Current))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Follows the same pairwise walk as AreFontsEqual. Each pair is compared with
        /// CIDRSDocSection.Equals, which walks that section's columns and zones.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool AreSectionsEqual(List<CIDRSDocSection> lObjects, List<CIDRSDocSection> lOtherObjects)
        {
            IEnumerator<CIDRSDocSection> ownItems = lObjects.GetEnumerator();
            IEnumerator<CIDRSDocSection> otherItems = lOtherObjects.GetEnumerator();
            while (ownItems.MoveNext() && otherItems.MoveNext())
            {
                if (!ownItems.Current.Equals(otherItems.Current))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Follows the same pairwise walk as AreFontsEqual, for geometrical shapes.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool AreGeometricalShapesEqual(List<CIDRSDocGeometricalShape> lObjects, List<CIDRSDocGeometricalShape> lOtherObjects)
        {
            IEnumerator<CIDRSDocGeometricalShape> ownItems = lObjects.GetEnumerator();
            IEnumerator<CIDRSDocGeometricalShape> otherItems = lOtherObjects.GetEnumerator();
            while (ownItems.MoveNext() && otherItems.MoveNext())
            {
                if (!ownItems.Current.Equals(otherItems.Current))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Follows the same pairwise walk as AreFontsEqual, for cell styles.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool AreCellStylesEqual(List<CIDRSDocCellStyle> lObjects, List<CIDRSDocCellStyle> lOtherObjects)
        {
            IEnumerator<CIDRSDocCellStyle> ownItems = lObjects.GetEnumerator();
            IEnumerator<CIDRSDocCellStyle> otherItems = lOtherObjects.GetEnumerator();
            while (ownItems.MoveNext() && otherItems.MoveNext())
            {
                if (!ownItems.Current.Equals(otherItems.Current))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Follows the same pairwise walk as AreFontsEqual, for paragraph styles.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool AreParagraphStylesEqual(List<CIDRSDocParagraphStyle> lObjects, List<CIDRSDocParagraphStyle> lOtherObjects)
        {
            IEnumerator<CIDRSDocParagraphStyle> ownItems = lObjects.GetEnumerator();
            IEnumerator<CIDRSDocParagraphStyle> otherItems = lOtherObjects.GetEnumerator();
            while (ownItems.MoveNext() && otherItems.MoveNext())
            {
                if (!ownItems.Current.Equals(otherItems.Current))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Represents a class about page
    /// </summary>
    public class CIDRSDocPage
    {
        /// <summary>
        /// Page height
        /// </summary>
        private int m_iPageHeight;
        /// <summary>
        /// Page width
        /// </summary>
        private int m_iPageWidth;
        /// <summary>
        /// Top margin
        /// </summary>
        private int m_iMarginTop;
        /// <summary>
        /// Bottom margin
        /// </summary>
        private int m_iMarginBottom;
        /// <summary>
        /// Left margin
        /// </summary>
        private int m_iMarginLeft;
        /// <summary>
        /// Right margin
        /// </summary>
        private int m_iMarginRight;
        /// <summary>
        /// Image resolution
        /// </summary>
        private int m_iResolution;
        /// <summary>
        /// Class enumerating available recognizable languages
        /// </summary>
        private Language m_lMainLanguage;
        /// <summary>
        /// Quantity of document zones in array
        /// </summary>
        private int m_iZoneCount;
        /// <summary>
        /// Array of zones
        /// </summary>
        private List<CIDRSDocZone> m_xZones;
        /// <summary>
        /// Page format
        /// </summary>
        private CIDRSDocPageFormat m_objFormat;

        /// <summary>
        /// Constructor
        /// </summary>
        public CIDRSDocPage(int iPageHeight, int iPageWidth, int iMarginTop, int iMarginBottom, int iMarginLeft, int iMarginRight, int iResolution, Language lMainLanguage, IEnumerable<CIDRSDocZone> argZones, CIDRSDocPageFormat argPageFormat)
        {
            // The size, margins and resolution are stored as given, with no range check on any of
            // them.
            m_iPageHeight = iPageHeight;
            m_iPageWidth = iPageWidth;
            m_iMarginTop = iMarginTop;
            m_iMarginBottom = iMarginBottom;
            m_iMarginLeft = iMarginLeft;
            m_iMarginRight = iMarginRight;
            m_iResolution = iResolution;
            m_lMainLanguage = lMainLanguage;
            IEnumerator<CIDRSDocZone> zoneEnumerator;
            int zoneCount = 0;
            // The zones go into a new list in the order given, and the stored zones are the
            // caller's CIDRSDocZone objects. An empty sequence leaves a count of 0.
            m_xZones = new List<CIDRSDocZone>();
            zoneEnumerator = argZones.GetEnumerator();
            while (zoneEnumerator.MoveNext())
            {
                zoneCount++;
                m_xZones.Add(zoneEnumerator.Current);
            }
            m_iZoneCount = zoneCount;
            // The format is rebuilt from argPageFormat's five lists, so this page gets its own
            // CIDRSDocPageFormat with new lists holding the same elements. argPageFormat must be
            // non-null.
            m_objFormat = new CIDRSDocPageFormat(argPageFormat.Fonts, argPageFormat.Sections, argPageFormat.GeometricalShapes, argPageFormat.CellStyles, argPageFormat.ParagraphStyles);
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public CIDRSDocPage()
        {
            // Sets every size, margin and resolution to zero, the language to English, no zones
            // and an empty format.
            Init();
        }

        /// <summary>
        /// Copies every field from argPageToAssign and returns this. If the two already compare
        /// equal, nothing is changed. The zones are placed in a new list but are the source's own
        /// objects, and the format is rebuilt through the full CIDRSDocPageFormat constructor, not
        /// through its op_Assign.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public CIDRSDocPage op_Assign(CIDRSDocPage argPageToAssign)
        {
            // A null argument passes this test, because Equals gives false for null, and then
            // throws on the first field read.
            if (!Equals(argPageToAssign))
            {
                m_iPageHeight = argPageToAssign.m_iPageHeight;
                m_iPageWidth = argPageToAssign.m_iPageWidth;
                m_iMarginTop = argPageToAssign.m_iMarginTop;
                m_iMarginBottom = argPageToAssign.m_iMarginBottom;
                m_iMarginLeft = argPageToAssign.m_iMarginLeft;
                m_iMarginRight = argPageToAssign.m_iMarginRight;
                m_iResolution = argPageToAssign.m_iResolution;
                m_lMainLanguage = argPageToAssign.m_lMainLanguage;
                m_iZoneCount = argPageToAssign.m_iZoneCount;
                m_xZones = new List<CIDRSDocZone>();
                CIDRSDocPageFormat sourceFormat;
                IEnumerator<CIDRSDocZone> zoneEnumerator = argPageToAssign.m_xZones.GetEnumerator();
                while (zoneEnumerator.MoveNext())
                {
                    m_xZones.Add(zoneEnumerator.Current);
                }
                sourceFormat = argPageToAssign.m_objFormat;
                // The new format gets new lists, so later additions to the source format's lists
                // do not show up in this page.
                m_objFormat = new CIDRSDocPageFormat(sourceFormat.Fonts, sourceFormat.Sections, sourceFormat.GeometricalShapes, sourceFormat.CellStyles, sourceFormat.ParagraphStyles);
            }
            return this;
        }

        /// <summary>
        /// Pages are equal when their runtime types match, all sizes, margins, resolution,
        /// language, zone count and formats are equal, and their zones match pair by pair in list
        /// order.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object argOther)
        {
            if (argOther != null && GetType() == argOther.GetType())
            {
                CIDRSDocPage otherPage = (CIDRSDocPage)argOther;
                // The format comparison runs before the zone walk, and it can itself walk fonts,
                // sections, shapes and styles.
                bool isEqual = m_iPageHeight == otherPage.m_iPageHeight && m_iPageWidth == otherPage.m_iPageWidth && m_iMarginTop == otherPage.m_iMarginTop && m_iMarginBottom == otherPage.m_iMarginBottom && m_iMarginLeft == otherPage.m_iMarginLeft && m_iMarginRight == otherPage.m_iMarginRight && m_iResolution == otherPage.m_iResolution && m_lMainLanguage == otherPage.m_lMainLanguage && m_iZoneCount == otherPage.m_iZoneCount && m_objFormat.Equals(otherPage.m_objFormat);
                if (isEqual)
                {
                    IEnumerator<CIDRSDocZone> ownZones = m_xZones.GetEnumerator();
                    IEnumerator<CIDRSDocZone> otherZones = otherPage.m_xZones.GetEnumerator();
                    // The walk stops when either list ends or at the first zone pair that differs.
                    while (ownZones.MoveNext() && otherZones.MoveNext())
                    {
                        if (!ownZones.Current.Equals(otherZones.Current))
                        {
                            isEqual = false;
                            break;
                        }
                    }
                }
                return isEqual;
            }
            return false;
        }

        /// <summary>
        /// Page height
        /// </summary>
        public int PageHeight
        {
            get { return m_iPageHeight; }
        }

        /// <summary>
        /// Page width
        /// </summary>
        public int PageWidth
        {
            get { return m_iPageWidth; }
        }

        /// <summary>
        /// Top margin
        /// </summary>
        public int MarginTop
        {
            get { return m_iMarginTop; }
        }

        /// <summary>
        /// Bottom margin
        /// </summary>
        public int MarginBottom
        {
            get { return m_iMarginBottom; }
        }

        /// <summary>
        /// Left margin
        /// </summary>
        public int MarginLeft
        {
            get { return m_iMarginLeft; }
        }

        /// <summary>
        /// Right margin
        /// </summary>
        public int MarginRight
        {
            get { return m_iMarginRight; }
        }

        /// <summary>
        /// Image resolution
        /// </summary>
        public int Resolution
        {
            get { return m_iResolution; }
        }

        /// <summary>
        /// Class enumerating available recognizable languages
        /// </summary>
        public Language MainLanguage
        {
            get { return m_lMainLanguage; }
        }

        /// <summary>
        /// Quantity of document zones in array
        /// </summary>
        public int ZoneCount
        {
            get { return m_iZoneCount; }
        }

        /// <summary>
        /// Array of zones
        /// </summary>
        public IList<CIDRSDocZone> Zones
        {
            // Returns the page's own list, and ZoneCount does not follow changes made through it.
            get { return m_xZones; }
        }

        /// <summary>
        /// Page format
        /// </summary>
        public CIDRSDocPageFormat PageFormat
        {
            // Returns the page's own format object, so changes made through its list properties
            // show up in this page.
            get { return m_objFormat; }
        }

        /// <summary>
        /// Initalization method
        /// </summary>
        private void Init()
        {
            m_iPageHeight = 0;
            m_iPageWidth = 0;
            m_iMarginTop = 0;
            m_iMarginBottom = 0;
            m_iMarginLeft = 0;
            m_iMarginRight = 0;
            m_iResolution = 0;
            // English is the default main language for an empty page.
            m_lMainLanguage = Language.English;
            m_iZoneCount = 0;
            m_xZones = new List<CIDRSDocZone>();
            // An empty format, created so PageFormat never returns null after the empty
            // constructor.
            m_objFormat = new CIDRSDocPageFormat();
        }
    }
}
