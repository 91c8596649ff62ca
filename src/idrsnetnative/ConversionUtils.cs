/*
 * Static helpers for crossing the managed/native boundary. They copy managed strings into caller
 * buffers as ANSI or UTF-16 and read native zero-terminated strings back. They also wrap a native
 * rectangle, count an enumerable and read an integer flag.
 */
using System;

using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace IDRSNET
{
#pragma warning disable 0169 // Private field warning. 

    unsafe internal class ConversionUtils
    {
        /// <summary>
        ///  Converts a managed string to an unmanaged one. 
        /// </summary>
        public static sbyte* ConvertStringToIdrsCstr( String strValue, sbyte* outputBuffer, uint uiMaxSize )
        {
            // The string is first marshalled into a temporary HGlobal ANSI copy, then copied into
            // outputBuffer with the copy bounded by uiMaxSize. The temporary copy is freed before
            // outputBuffer is returned, so the caller keeps only its own buffer.
            sbyte* pIdrsString = (sbyte*)Marshal.StringToHGlobalAnsi( strValue ).ToPointer();
            Module1.strncpy_s( outputBuffer, uiMaxSize, pIdrsString, ulong.MaxValue );
            Marshal.FreeHGlobal( new System.IntPtr( pIdrsString ) );

            return outputBuffer;
        }

        /// <summary>
        ///  Converts a managed wide string to an unmanaged one. 
        /// </summary>
        public static ushort* ConvertStringToIdrsCWstr( String strValue, ushort* outputBuffer, uint uiMaxSize )
        {
            // Same steps as the ANSI version, but with a UTF-16 temporary copy and a copy bounded
            // in characters.
            System.Char* pIdrsString = (System.Char*)Marshal.StringToHGlobalUni( strValue ).ToPointer();
            Module1.wcsncpy_s( (char*)outputBuffer, uiMaxSize, pIdrsString, ulong.MaxValue );
            Marshal.FreeHGlobal( new System.IntPtr( pIdrsString ) );

            return outputBuffer;
        }

        /// <summary>
        ///  Converts an unmanaged string to an managed String. 
        /// </summary>
        public static String ConvertIdrsCWstrToString( ushort* strValue )
        {
            System.IntPtr intPtrString = new System.IntPtr( (void*)strValue );

            // Reads UTF-16 up to the first zero character; a null pointer gives a null string.
            String managedString = Marshal.PtrToStringUni( intPtrString );

            return managedString;
        }

        /// <summary>
        ///  Converts an unmanaged string to an managed String. 
        /// </summary>
        public static String ConvertIdrsCstrToString( sbyte* strValue )
        {
            System.IntPtr intPtrString = new System.IntPtr( (void*)strValue );

            // Reads ANSI characters up to the first zero byte; a null pointer gives a null string.
            String managedString = Marshal.PtrToStringAnsi( intPtrString );
            return managedString;
        }

        /// <summary>
        ///  Converts an unmanaged Idrs rect to a managed one. 
        /// </summary>
        public static CIDRSRect ConvertIdrsRect( IDRS.IDRS_RECT* pRectangle )
        {
            // A null native rectangle becomes a null CIDRSRect, so callers must check the result.
            if( pRectangle == null )
            {
                return null;
            }

            return new CIDRSRect( pRectangle );
        }

        /// <summary>
        /// Walks the sequence once through its enumerator and counts each successful MoveNext.
        /// Three items give 3, and an empty sequence gives 0.
        /// </summary>
        public static uint GetEnumeratorCount<T>( IEnumerable<T> argEnum )
        {
            uint uiCounter = 0;

            IEnumerator<T> iEnum = argEnum.GetEnumerator();

            if( iEnum.MoveNext() )
            {
                do
                {
                    uiCounter++;
                }
                while( iEnum.MoveNext() );
            }

            return uiCounter;
        }

        public static bool ConvertIdrsBool( int bBoolean )
        {
            // Only exactly 1 is true; 0, 2 and -1 all give false.
            bool loc_bBoolean = ( bBoolean == 1 );
            return loc_bBoolean;
        }

        /// <summary>
        ///  Max path length. 
        /// </summary>
        public const int MaxPath = 260;
    }
#pragma warning restore 0169 // Private field warning. 
}
