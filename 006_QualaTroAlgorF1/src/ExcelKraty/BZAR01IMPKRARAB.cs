/*
 * Imports RABEN invoice positions from an Excel workbook into existing invoices, one sheet per
 * invoice, once the user confirms. Each sheet name, passed through ReplaceAsci, is used as an
 * invoice number and looked up in ks_faz for the year rokKal. The invoice's existing positions and
 * their splits are deleted, then each data row is sent to the modulf1.kraty_faktura_raben_*
 * database functions. After that the header and position totals are compared and cost accounts are
 * updated. A missing invoice or a row error stops the whole import, skipping later sheets and the
 * final grid refresh.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.ExcelKraty
{
    public class BZAR01IMPKRARAB : QualaTro.Algor.AlgorBase
    {
        public void A00()
        {
            // Nothing happens unless ShowM returns 6.
            k1 = ShowM("Czy wykonać wczytanie faktury RABEN?", "Komunikat", 4, 1);
            if (k1 == 6)
            {
                v = Tabl(new object[10]);
                // A result of 1 from XlsOpen ends the import with a cancel message, before any
                // sheet is read.
                x = XlsOpen(0);
                if (x == 1)
                {
                    ShowM("Import anulowany.", "Komunikat", 0, 0);
                }
                else
                {
                    arkusze = XlsSheet(0);
                    // The value from XlsSheet(0) is used as the sheet count, so the loop covers
                    // indexes 0 to count-1. A count of 0 goes straight to the completion message.
                    il_arkusze = arkusze-1;
                    
                    for (int i_arkusz = 0; i_arkusz <= il_arkusze; i_arkusz++)
                    {
                        TFaz = Tabl(new object[]{});
                        XlsSheet(i_arkusz);
                        arkusze_name = XlsSheetName(i_arkusz);
                        arkusze_name = ReplaceAsci(arkusze_name,64,47);
                        kolumny = XlsColumnCount();
                        rekordy = XlsRowCount();
                        //Szukanie faktury i usuwanie jej istniejących pozycji
                        SqlSetCommand(" SELECT id FROM ks_faz WHERE nr_dowodu=:nr_fakt AND anul=false AND bloka_dekr=false AND rok_fak=:rokfak ", 0);
                        SqlAddParameterT<string>("nr_fakt",arkusze_name);
                        SqlAddParameter<short>("rokfak",rokKal);
                        SqlOpenQuery(1,null);
                        TFaz = ReadSelect(1);
                        if(IsSelect)
                        {
                            //Usunięcie pochodnych znalezionej faktury
                            SqlSetCommand(" DELETE FROM ks_faz_poz_rozd WHERE id_ks_faz_poz IN (select id from ks_faz_poz where id_ks_faz=:id_faz)", 0); //Usunięcie pochodnej hierarchicznie rozdzielek
                            SqlAddParameterT<long>("id_faz",TFaz[0]);
                            SqlOpenQuery(11); //opcja nie używana przy wywolaniu procedury
                            SqlSetCommand(" DELETE FROM ks_faz_poz WHERE id_ks_faz=:id_faz ",0);            //Usunięcie pochodnej pozycji faktury
                            SqlAddParameterT<long>("id_faz",TFaz[0]);
                            SqlOpenQuery(12); //opcja nie używana przy wywolaniu procedury
                            
                            //Wczytanie kolejności kolumn
                            SqlSetCommand(" SELECT modulf1.kraty_faktura_raben_temp_add() ",0);
                            SqlOpenDml();
                            //Wczytanie pozycji faktury
                            for (int i_r = 2; i_r <= rekordy; i_r++)
                            {
                                for (int i_k = 1; i_k <= kolumny; i_k++)
                                {
                                    dane = XlsRead(i_r,i_k);
                                    // Column 1 goes to v[0], column 2 to v[1] and so on, but only
                                    // v[0] to v[3] are passed to the database below.
                                    v[i_k-1] = dane;
                                }
                                SqlSetCommand(" SELECT modulf1.kraty_faktura_raben_add(:id_faz,:v0,:v1,:v2,:v3) ",0);
                                SqlAddParameterT<long>("id_faz", TFaz[0]);
                                SqlAddParameterT<string>("v0", v[0]);
                                SqlAddParameterT<string>("v1", v[1]);
                                SqlAddParameterT<string>("v2", v[2]);
                                SqlAddParameterT<string>("v3", v[3]);
                                SqlOpenQuery(2,null);
                                TK = ReadSelect(2);
                                // A non-empty first result is treated as a message to show. The
                                // method then returns at once, so later rows and later sheets are
                                // not processed.
                                if(TK[0]!="")
                                {
                                    ShowM(TK[0], "Komunikat", 0);
                                    return;
                                }
                            }
                            
                            //Wykonanie procedury wczytującej fakturę 
                            SqlSetCommand(" SELECT modulf1.kraty_faktura_raben() ",0);
                            SqlOpenDml();
                            // The left join repeats the header amounts on every position row, so
                            // min() recovers the header value while sum() totals the positions.
                            // For example, header netto 100 with positions 60 and 40 gives true.
                            // With no positions the sum is null and coalesce yields false.
                            s2=@"select coalesce(min(f_k_netto)=sum(p_k_netto),false) as netto,
            						  coalesce(min(f_k_vat)=sum(p_k_vat),false) as vat
            					from (
            						  select f.k_netto as f_k_netto,
                                             p.k_netto as p_k_netto,
             							     f.k_vat as f_k_vat,
                                             p.k_vat as p_k_vat
            						from ks_faz  f
            						left join ks_faz_poz p on p.id_ks_faz=f.id
            						where f.id=:_id_faz
            						) aaa
            				";
                            SqlSetCommand(s2);
                            SqlAddParameter("_id_faz", TFaz[0]);
                            SqlOpenQuery(4,null);
                            TKontrola = ReadSelect(4);
                            // A mismatch only warns; the cost account update below still runs for
                            // this invoice.
                            if (!TKontrola[0]) ShowM("Niezgodność kwot netto dla faktury "+arkusze_name,"Komunikat",0,2);
                            if (!TKontrola[1]) ShowM("Niezgodność kwot VAT dla faktury "+arkusze_name,"Komunikat",0,2);
                            SqlSetCommand(" SELECT modulf1.kraty_konta_koszt_update(:id_faz) ");
                            SqlAddParameter("id_faz", TFaz[0]);
                            SqlOpenDml();
                            
                        }
                        else
                        {
                            // Returning here also skips the remaining sheets and the grid refresh.
                            ShowM("Nie znaleziono faktury "+arkusze_name+"\n Sprawdź nazwę arkusza i ponów import.", "Komunikat", 0, 2);
                            return;
                        }
                    }
                    // Reached only when every sheet matched an invoice and no row reported an
                    // error.
                    GridRefresh("ZAR01SPEC");GridRefresh("ZR01");ShowM("Import zakończony.", "Komunikat", 0, 0); //Plik XLS został wczytany - odświeżamy okna przeglądarek 
                }
            }
        }
    }
} //namespace
