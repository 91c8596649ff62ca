// Loads an image file, prints its properties, then recognises it as a page and prints the zone count.
using System;
using IDRSNET;

if( args.Length != 1 )
{
    Console.Error.WriteLine( "usage: dotnet run --project example -- IMAGE_FILE" );
    return 1;
}

using CIDRS objIdrs = new CIDRS();

using( CImage objImage = new CImage( objIdrs ) )
{
    objImage.Load( args[0] );
    Console.WriteLine( $"width: {objImage.Width}, height: {objImage.Height}, bits per pixel: {objImage.BitsPerPixel}, colour mode: {objImage.ColorMode}, resolution: {objImage.Resolution}" );
}

using CPage objPage = new CPage( objIdrs );
using CPageRecognition objRecognition = new CPageRecognition( objIdrs );

objPage.LoadSourceImage( args[0], true );
Console.WriteLine( $"zones recognised: {objRecognition.RecognizePage( objPage, RecognitionEngines.Ocr, false )}" );
return 0;
