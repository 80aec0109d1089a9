
/*
 * Exports transfers to a bank file: the user picks which date the transfers use, and the export
 * stops if that choice is cancelled or empty, or if option 3 comes with a malformed date. A00 then
 * builds the file path, calls A80, sorts the "t" rows and writes "P" to a comma-separated file.
 */
using System.Xml.Serialization;
using System.Dynamic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace QualaTro.Algor.BankRenmeVex.BankExpExpmulti
{
    public partial class EXPMULTI : AlgorBase
    {
        public void A00()
        {

            DTVRemove ("P");

            ShowM("Eksport do banku: "+nazwa_rachunku ,"Przelewy",0 );

            wersja_daty = "1";
            wersja_daty = MyInputBox(this ,"ComboBox" ,"Wybierz datę dla przelewów" ,wersja_daty
                    , @" select '1' as v, 'Termin płatności' as k union select '2' as v , 'Data przelewu' as k union select '3' as v, 'Data z okienka' as k order by v "
                    );

            // "Cancel" or an empty choice ends the export before any path is built or any file is
            // written.
            if(wersja_daty == "Cancel" || IsEmpty(wersja_daty) )
                return;

            // Option 3 ("Data z okienka") needs data to be exactly 10 characters; any other length
            // aborts.
            if(ToString (wersja_daty)== "3" && Length(data) != 10)
            {
                ShowM("Błędna data, eksport przerwany!", "Przelewy", 0);
                return;                               
            }

            pl =  TAlg[4] + nazwa_pliku + TAlg[3];

            A80();

            TOrder = Tabl(26);
            TKumul = Tabl(10);

            SqlSorti ( "t" ,TOrder ,TKumul);
            kodowanie = 1;
            // Writes comma-separated values with dates formatted as yyyyMMdd.
            DtvToCsv(this, pl,",", "P" ,"yyyyMMdd", 2 );

            ShowM("Eksport zakończony", "Bank", 0);


        }

}
}
