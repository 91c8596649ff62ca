namespace IDRSNET
{
    /// <summary>
    /// Supplies the pixel lines of an image, one at a time.
    /// </summary>
    public interface ILineReader
    {
        byte[] GetLine( uint ui32Line, uint ui32Bytes );
    }

    /// <summary>
    /// A set of pages.
    /// </summary>
    public interface IPageSet
    {
    }
}
