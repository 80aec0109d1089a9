using System;

namespace Eden.Src.Utils
{
    /// <summary>A barcode read by the scanner (the keys up to Enter), raised by MyForm.BarCodeScanned.</summary>
    public class BarCodeScannedEventArgs : EventArgs
    {
        public BarCodeScannedEventArgs(string barCode)
        {
            BarCode = barCode;
        }

        public string BarCode { get; }
    }
}
