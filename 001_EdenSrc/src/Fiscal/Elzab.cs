using System;

namespace Eden.Src.Fiscal
{
    /// <summary>
    /// ELZAB receipt printer (printer type 1 of the fiscal settings). Stand-in: the ELZAB device
    /// driver is not part of the program, so the printer cannot be opened; OpenPort reports that
    /// and FiscalPrinter shows the message and prints nothing. The receipt calls are never reached
    /// without an open port and report the same error.
    /// </summary>
    public class Elzab : FiscalPrinter
    {
        /// <summary>No ELZAB driver: the port cannot be opened.</summary>
        private const int BRAK_STEROWNIKA = -80;

        protected override int OpenPort() => BRAK_STEROWNIKA;
        protected override int ClosePort() => 0;
        protected override int ParagAnul() => BRAK_STEROWNIKA;
        protected override int ParagBeg(int itemCount) => BRAK_STEROWNIKA;
        protected override int ParagBeg(int itemCount, string nr_faktury) => BRAK_STEROWNIKA;
        protected override int ParagEnd(decimal razem, decimal rabat) => BRAK_STEROWNIKA;
        protected override int ParagNo() => BRAK_STEROWNIKA;
        protected override int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat) => BRAK_STEROWNIKA;
        protected override int StanKasy() => BRAK_STEROWNIKA;
        protected override int Wyplata(decimal kwota) => BRAK_STEROWNIKA;
        protected override int Wplata(decimal kwota) => BRAK_STEROWNIKA;
        protected override int CzytajStawkiVAT() => BRAK_STEROWNIKA;

        protected override String ErrorMsg(int errorCode)
        {
            return errorCode == BRAK_STEROWNIKA
                ? "ELZAB - brak sterownika drukarki fiskalnej."
                : "ELZAB - błąd drukarki kod: " + Math.Abs(errorCode);
        }
    }
}
