/*
 * Renders a text message as a QR code bitmap of the given pixel size through ZXing, yielding null
 * rather than throwing when encoding fails.
 */
using System;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace TelvoTor.Revit.FramingExtensions4D.SortMark.BuisnessLogic.QrBarcode
{
    public class QrImageGenerator
    {
        /// <summary>
        /// The constructor always replaces these 200-pixel defaults.
        /// </summary>
        private int _w = 200;
        private int _h = 200;

        public QrImageGenerator(int w, int h)
        {
            _w = w;
            _h = h;
        }
        public Bitmap GenerateQrCode(string codedMessage)
        {
            Bitmap image = null;
            try
            {
                // Margin 0 drops the quiet zone so the code fills the bitmap, and level H keeps it
                // readable with roughly 30% of the symbol damaged.
                var barcodeWriter = new BarcodeWriter
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = new QrCodeEncodingOptions
                    {
                        Margin = 0,
                        Height = _h,
                        Width = _w,
                        ErrorCorrection = ErrorCorrectionLevel.H
                    }
                };
                return barcodeWriter.Write(codedMessage);
            }
            catch (Exception)
            {
            }
            // Reached only when Write throws, so the caller receives null.
            return image;
        }
    }
}
