/*
 * Imports a semicolon-separated invoice file into the dane.dmo_fak table, then moves the file into
 * a WCZYTANE subfolder and calls dane.dmo_wczytaj_faktury for the period in rokKal and mcKal.
 * CsvToPg first loads the file into the staging table my_tabela. A guarded INSERT copies the new
 * rows from my_tabela into dane.dmo_fak.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BDMOFAKIMP : AlgorBase
    {
        public void A00()
        {
            // The period is captured before the import starts, so the final database call uses
            // these values.
            r = rokKal;
            m = mcKal;
            ProgressStart();
            sr = ";";
            // The table has 44 "C" entries, one per CSV column, which match the staging columns a1
            // to a44 used by the INSERT below.
            T = Tabl("C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C","C");
            // CsvToPg returns -1 when no file was chosen. The progress indicator is stopped before
            // the message so it is not left running.
            x = CsvToPg("",sr,"my_tabela","yyyy-mm-dd",1,false,"T");
            if (x==-1)
            {
                ProgressStop();
                ShowM("Brak wybranego pliku do importu.");
                return;
            }
            SqlSetCommand("SELECT * FROM my_tabela");
            SqlOpenQuery();
            TW = ReadSelect();
            // Rows whose a1 equals 'id' are skipped as a header line, and rows whose id already
            // exists are skipped, so re-running the same file adds no duplicates. id_ks_velsavik is
            // always inserted as null.
            s1 = @"INSERT INTO dane.dmo_fak(id, id_faktury, rodzaj, handlowiec, nr_kontr, paymentmethod,
            						            paymentdate, disposaldate, invoice_deliveries, date, fullnumber,
            						            currency, currency_exchange, currency_date, netto22, netto7,
            						            netto3, netto0, nettozw, nettowdt, nettoexp, nettonp, nettonpue,
            						            nettovat_buyer, netto23, netto8, netto5, netto, tax22, tax7,
            						            tax3, tax23, tax8, tax5, tax, id_ks_velsavik, currency_label, name,
            						            street, zip, city, nip_prefix, nip, country)
            				SELECT a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,
            					  a11,a12,a13,a14,a15,a16,a17,a18,a19,a20,
            					  a21,a22,a23,a24,a25,a26,a27,a28,a29,a30,
            					  a31,a32,a33,a34,a35,null,a37,a38,a39,a40,
            					  a41,a42,a43,a44
            					  FROM my_tabela where a1<>'id'
            					  and NOT EXISTS (SELECT 1 FROM dane.dmo_fak WHERE id::text=a1::text)
            					   "
            					   ;
            // The insert runs before the file is moved, so a failed insert leaves the file in the
            // import folder.
            SqlSetCommand(s1);
            SqlOpenDml();
            
            ProgressStop();
            x = MyOpenFile;
            // For example, C:\import_faktur\f.csv becomes C:\import_faktur\WCZYTANE\f.csv.
            y = Replace(x,"import_faktur","import_faktur\\WCZYTANE");
            MoveFile(x,y);
            
            // Both values are cast to smallint and bound as short, so they must fit in 16 bits.
            SqlSetCommand("SELECT dane.dmo_wczytaj_faktury(:_r::smallint,:_mc::smallint)");
            SqlAddParameterT<short>("_r",r);
            SqlAddParameterT<short>("_mc",m);
            SqlOpenDml();
            
            ShowM("Import zakończony.","Administracja");
        }
    }
}
