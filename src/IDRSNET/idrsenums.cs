/*
 * Declares the public enumerations of the IDRSNET wrapper: result codes, image colour modes and
 * file formats, zone and shape types, text and barcode properties, licensing, recognition engines
 * and processing phases. No member is given an explicit value, so each takes its position from
 * zero; for example, Success, BlackAndWhite and eTextType.Undefined are all 0. Inserting or
 * reordering members changes the numbers of every member after them. Extension has no members, so
 * its only value is the default 0.
 */
namespace IDRSNET
{
    public enum ErrorCode
    {
        Success,
        Failure,
        ImageFileUnsupportedColorMode
    }

    public enum ColorMode
    {
        BlackAndWhite,
        Greyscale,
        Color
    }

    public enum Language
    {
        English
    }

    public enum eTextDirection
    {
        Unknown,
        LeftToRight
    }

    public enum eZoneType
    {
        Text,
        Table,
        Barcode
    }

    public enum GeometricalShapeType
    {
        Unknown,
        Rectangle,
        Circle,
        Line
    }

    public enum eModule
    {
        SnowBound,
        Ocr
    }

    public enum eLicenseType
    {
        CustomSoftware,
        CustomHardware
    }

    /// <summary>
    /// Type of text on the first page of the batch.
    /// </summary>
    public enum eTextType
    {
        Undefined,
        Latin,
        CJK
    }

    /// <summary>
    /// Type of text spacing on the first page of the batch.
    /// </summary>
    public enum eTextSpacing
    {
        Normal,
        Small
    }

    public enum eBarcodeType
    {
        None,
        Code128
    }

    public enum eBarcodeDirection
    {
        LeftToRight
    }

    public enum eSegmentationFilter
    {
        Default,
        Fax
    }

    public enum RecognitionEngines
    {
        Ocr
    }

    public enum ProcessPhase
    {
        LayoutAnalysis,
        Recognition
    }

    public enum FileFormat
    {
        Bmp,
        Tiff
    }

    public enum Extension
    {
    }
}
