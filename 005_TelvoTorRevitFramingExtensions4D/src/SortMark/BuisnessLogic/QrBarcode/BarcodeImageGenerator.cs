/*
 * Renders a text message as a Code 128 barcode bitmap of a chosen pixel size, returning null
 * instead of throwing when encoding fails.
 */
using System;
using System.Drawing;
using ZXing;
using ZXing.OneD;

namespace TelvoTor.Revit.FramingExtensions4D.SortMark.BuisnessLogic.QrBarcode {
    public class BarcodeImageGenerator {
        int _w = 600;
        int _h = 200;
        /// <summary>
        /// The only constructor overwrites the 600 by 200 field defaults, so those defaults never
        /// take effect.
        /// </summary>
        public BarcodeImageGenerator(int w, int h) {
            _w = w;
            _h = h;
        }

        public Bitmap GenerateBarcode(string codedMessage) {
            Bitmap result = null;
            try {
                // PureBarcode leaves out the human-readable text under the bars, and a zero margin
                // leaves no blank border around them.
                BarcodeWriter barcodeWriter = new BarcodeWriter {
                    Format = ZXing.BarcodeFormat.CODE_128,
                    Options = new Code128EncodingOptions {
                        Height = _h,
                        Width = _w,
                        Margin = 0,
                        PureBarcode = true
                    }
                };
                return barcodeWriter.Write(codedMessage);
            } catch (Exception) {

            }
            // Reached only after the writer throws, since that exception is swallowed, so callers
            // must check for null.
            return result;
        }
    }
}
