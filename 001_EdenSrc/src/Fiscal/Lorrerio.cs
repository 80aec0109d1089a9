/*
 * Each failing step returns its own fixed negative code, from -70 for ParagAnul up to -77 for
 * ParagNo, so the number shown by ErrorMsg identifies the step. Because the base class annuls
 * after a failure, a ParagBeg call shows its own message, then the base ErrorMsg box, then the
 * ParagAnul message. The VAT map starts empty and nothing in this class adds to it.
 */
using System;
using System.Collections.Generic;
using NFPDrv;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Fiscal
{
    /// <summary>
    /// Lorrerio driver in which every receipt operation reports an error; only opening, closing and
    /// VAT reading succeed.
    /// </summary>
    public class Lorrerio : FiscalPrinter
    {
        #region Constructor

        public Lorrerio()
        {
            vatMapper = new Dictionary<decimal, char>();
        }
        #endregion

        protected override int OpenPort()
        {
            return 0;
        }

        protected override int ClosePort()
        {
            try
            {
                return 0;
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd drukarki Lorrerio ClosePort\n\n" + ex.Message + "\n" + ex.StackTrace);
                return RP_BLAD_DRUKARKI;
            }
        }

        protected override int CzytajStawkiVAT()
        {
            return 0;
        }

        protected override int ParagAnul()
        {
            fl_blad = true;
            Messages.ShowMessage("Błąd ParagAnul");
            return -70;
        }

        protected override int ParagBeg(int itemCount)
        {
            // Delegates with an empty invoice number, so both overloads show the same message and
            // return -71.
            return ParagBeg(itemCount, "");
        }

        protected override int ParagBeg(int itemCount, string nr_faktury)
        {
            fl_blad = false;
            Messages.ShowMessage("Błąd ParagBeg=" + itemCount.ToString());
            fl_blad = true;
            return -71;
        }

        protected override int ParagEnd(decimal razem, decimal rabat)
        {
            Messages.ShowMessage("Błąd Paragend=" + razem.ToString() + "||" + rabat.ToString());
            fl_blad = true;
            return -72;
        }

        protected override int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto,
            string jMiar, decimal rabat)
        {
            char vatType;
            bool result = false;

            // With the map always empty, every rate takes the else branch. The undefined-rate
            // message is shown before the general ParagLin message.
            if (vatMapper.TryGetValue(vat, out vatType))
                result = false;
            else
                Messages.ShowMessage("Stawka VAT nie została zdefiniowana w drukarce: " + vat.ToString());

            if (result) return ERR_SUCCESS; ;

            Messages.ShowMessage("Błąd ParagLin=" + linia.ToString() + "||" + nazwa + "||" + ilosc.ToString() + "||" + vat.ToString() + "||" + cenaJednBrutto.ToString() + "||" + cenaBrutto.ToString() + "||" + jMiar + "||" + rabat.ToString());
            fl_blad = true;
            return -73;
        }

        protected override int StanKasy()
        {
            return -74;
        }

        protected override int Wyplata(decimal kwota)
        {
            return -75;
        }

        protected override int Wplata(decimal kwota)
        {
            return -76;
        }

        protected override String ErrorMsg(int errorCode)
        {
            // The absolute value is shown, so code -73 appears as 73.
            return "Lorrerio - błąd drukarki kod: " + Math.Abs(errorCode).ToString();
        }

        protected override int ParagNo()
        {
            return -77;
        }
        private Dictionary<decimal, char> vatMapper;
        private bool fl_blad;

        private const int ERR_SUCCESS = 0;
        /// <summary>
        /// Code returned by ClosePort when an exception is caught there.
        /// </summary>
        private const int RP_BLAD_DRUKARKI = -68;
    }
}
