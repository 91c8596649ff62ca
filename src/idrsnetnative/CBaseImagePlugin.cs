using System;


using System.IO;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    /// <summary>
    /// Base for image plugins. Every member answers false or an empty list, so a subclass overrides
    /// only what it supports.
    /// </summary>
    unsafe public class CBaseImagePlugin
    {
        /// <summary>
        ///  Save the contents of the specified CImage to a Stream. 
        /// </summary>
        /// <param name="argStream"> Stream to save to. </param>
        /// <param name="argImage"> Target. </param>
        /// <param name="fFFileFormat"> Target image format. </param>
        /// <param name="argImageOptions"> The input plugin options. </param>
        [return: MarshalAs( UnmanagedType.U1 )]
        public virtual bool SaveImage( CImage argImage, Stream argStream, FileFormat fFFileFormat, CImageOptions argImageOptions )
        {
            // False means this plugin did not save the image.
            return false;
        }

        /// <summary>
        /// Same as the stream overload, but writes to a file path. It returns false unless
        /// overridden.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public virtual bool SaveImage( CImage argImage, String strFilePath, FileFormat fFFileFormat, CImageOptions argImageOptions )
        {
            return false;
        }

        /// <summary>
        ///  Load the contents of the file into a CImage. 
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public virtual bool LoadImageW( CImage argImage, String strFilePath, uint uiPageNumber )
        {
            // False means nothing was loaded. uiPageNumber selects the page in a multi-page file.
            return false;
        }

        /// <summary>
        ///  Check whether the file is a type handled by this interface. 
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public virtual bool CanLoadFile( String strFilePath )
        {
            // By default no file is claimed, so the engine never picks this plugin for loading.
            return false;
        }

        /// <summary>
        /// Returns a new, empty capability list. The caller receives a disposable object holding
        /// native memory.
        /// </summary>
        public virtual CImagePluginCapabilities GetCapabilities()
        {
            return new CImagePluginCapabilities();
        }
    }
}
