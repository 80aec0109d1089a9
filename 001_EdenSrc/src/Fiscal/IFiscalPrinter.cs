/*
 * Declares an internal printer contract, since it has no access modifier at namespace level. Its
 * operations return int codes and take money as decimal, which holds base-ten amounts exactly.
 */
namespace Eden.Src.Fiscal {
    interface IFiscalPrinter {
        int ParagInit(string nip);
        int ParagBeg(int itemCount);
        int ParagBeg(int itemCount, string nr_faktury);
        int ParagLin(int linia, string nazwa,
                     decimal ilosc, decimal vat, decimal cenaJednBrutto,
                     decimal cenaBrutto, string jMiar, decimal rabat);

        int ParagEnd(decimal razem, decimal rabat);
        int ParagNo();
        int ParagFormaPlat(decimal kwota, int typ);

        /// <summary>
        /// Port, IpAdress, PrinterIp and PrinterTcp are all settable.
        /// </summary>
        int Port { get; set; }
        string IpAdress { get; set; }
        string PrinterIp { get; set; }
        int PrinterTcp { get; set; }

        int StanKasy();
        int WplataDoKasy(decimal d);
        int WyplataZKasy(decimal d);

        void ClosePort();
    }
}
