// Stand-in for the native IDRS page and recognition engine (the native IDRS engine can't be had here).
// It finds text zones from the pixels alone: a row is dark when it holds a dark pixel; each run of dark
// rows is a text zone, its rectangle spanning the dark pixels. Recognising a zone marks it recognised.
using System.Runtime.InteropServices;
using IDRSNET;

namespace IDRS
{
    internal struct CRecognitionZone
    {
        public IDRS_RECT Coordinates;
        public int Recognized;
    }

    unsafe internal struct CPage
    {
        public CImage Image;
        public CRecognitionZone* Zones;
        public uint ZoneCount;

        /// <summary>
        ///  The page keeps a copy of the image; its zones are cleared when asked.
        /// </summary>
        public static void SetSourceImage( CPage* pPage, CImage* pImage, bool bClearZones )
        {
            CImage.CopyFrom( &pPage->Image, pImage );

            if( bClearZones )
            {
                SetZones( pPage, null, 0 );
            }
        }

        public static void SetZones( CPage* pPage, CRecognitionZone* pZones, uint uiZoneCount )
        {
            NativeMemory.Free( pPage->Zones );
            pPage->Zones = pZones;
            pPage->ZoneCount = uiZoneCount;
        }

        public static void Delete( ref CPage* pPage )
        {
            if( pPage != null )
            {
                NativeMemory.Free( pPage->Image.Pixels );
                NativeMemory.Free( pPage->Zones );
            }

            Native.Delete( ref pPage );
        }
    }

    unsafe internal struct CPageRecognition
    {
        const byte DarkLevel = 128;

        /// <summary>
        ///  Finds the text zones of the page and stores them in it. Returns their count.
        /// </summary>
        public static uint AnalyzeLayout( CPageRecognition* pRecognition, CPage* pPage, CProgress argProgress )
        {
            CImage* pImage = &pPage->Image;
            CRecognitionZone* pZones = (CRecognitionZone*)NativeMemory.AllocZeroed( ( pImage->Height + 1 ) / 2, (nuint)sizeof( CRecognitionZone ) );
            uint uiZoneCount = 0;
            bool bInZone = false;

            argProgress?.BeginPhase( ProcessPhase.LayoutAnalysis );

            for( uint uiY = 0; uiY < pImage->Height && !IsAborted( argProgress ); uiY++ )
            {
                int iLeft = -1;
                int iRight = -1;

                for( uint uiX = 0; uiX < pImage->Width; uiX++ )
                {
                    if( pImage->GetGrey( uiX, uiY ) < DarkLevel )
                    {
                        iLeft = iLeft < 0 ? (int)uiX : iLeft;
                        iRight = (int)uiX;
                    }
                }

                if( iLeft >= 0 )
                {
                    IDRS_RECT* pRect = &pZones[bInZone ? uiZoneCount - 1 : uiZoneCount++].Coordinates;

                    if( !bInZone )
                    {
                        *pRect = new IDRS_RECT { Top = (int)uiY, Left = iLeft, Right = iRight };
                    }

                    pRect->Bottom = (int)uiY;
                    pRect->Left = System.Math.Min( pRect->Left, iLeft );
                    pRect->Right = System.Math.Max( pRect->Right, iRight );
                }

                bInZone = iLeft >= 0;
                argProgress?.ReportPercent( (int)( ( uiY + 1 ) * 100 / pImage->Height ) );
            }

            CPage.SetZones( pPage, pZones, uiZoneCount );

            return uiZoneCount;
        }

        /// <summary>
        ///  Recognises uiZoneCount zones from uiFirstZone (a count of 0: every zone from it). Returns the
        ///  count recognised.
        /// </summary>
        public static uint RecognizeZones( CPageRecognition* pRecognition, CPage* pPage, uint uiFirstZone, uint uiZoneCount, CProgress argProgress )
        {
            if( uiFirstZone > pPage->ZoneCount || uiZoneCount > pPage->ZoneCount - uiFirstZone )
            {
                throw new CIDRSException( "stubs\\Recognition.cs", 114, ErrorCode.Failure );
            }

            uiZoneCount = uiZoneCount == 0 ? pPage->ZoneCount - uiFirstZone : uiZoneCount;
            uint uiRecognized = 0;

            argProgress?.BeginPhase( ProcessPhase.Recognition );

            for( ; uiRecognized < uiZoneCount && !IsAborted( argProgress ); uiRecognized++ )
            {
                pPage->Zones[uiFirstZone + uiRecognized].Recognized = 1;
                argProgress?.ReportPercent( (int)( ( uiRecognized + 1 ) * 100 / uiZoneCount ) );
            }

            return uiRecognized;
        }

        static bool IsAborted( CProgress argProgress )
        {
            return argProgress != null && argProgress.GetAbortFlag();
        }
    }
}
