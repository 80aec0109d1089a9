/*
 * Asks whether to start the IST@T program, locates its executable under the path read by GetPath,
 * and optionally exports the declarations selected in the grid to CSV files before launching it.
 * Every later step runs only when the first reply equals 6. The export folder follows whichever
 * executable path was found. Each selected declaration is written through the Z14 and Z11 views.
 * The program is started at the end whether or not an export took place.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMF09EXP : AlgorBase
    {
        public void A00()
        {
            y = ShowM("Czy uruchomić program IST@T ?", "Magazyn", 4, 1);
            if (y ==6)
            {
                // aaa may or may not end with a separator, so both joined forms are checked; the
                // form with the extra backslash wins when both files exist.
                aaa = GetPath("EdPrimoPath"); // odczyt z Eden.ini
                sciezka = aaa + @"ISTAT\istat.exe";
                sciezka1 = aaa + @"\ISTAT\istat.exe";
                if (ExistsFile(sciezka1) == true)
                {
                    plik = aaa + @"\ISTAT\EXPORT\";
                }

                else if (ExistsFile(sciezka) == true)
                {
                    plik = aaa + @"ISTAT\EXPORT\";
                }

                else
                {
                    opis = "Nie znaleziono PROGRAMU IST@T na ścieżce \n" + sciezka;
                    ShowM(opis + ".\n Skontaktuj się z serwisem.", "Komunikat", 0, 2);
                    // With neither executable present, nothing is exported or launched.
                    return;

                }
                
                k = ShowM("Czy wyeksportować dane do pliku wymiany ?", "Magazyn", 4, 1);
                if (k == 6)
                {
                    st = GridSelRow();


                    if (IsEmpty(st) == true)
                    {
                        ShowM("Nie zaznaczono żadnej deklaracji. Export danych niemożliwy.", "Komunikat", 0, 2);
                    }
                    else
                    {
                        // One query returns the CSV names for every selected declaration. Spaces
                        // are stripped from the id list, so "3, 7" matches ids 3 and 7. A row with
                        // typ_deklaracji 1 yields plik, rok, "_", mc and "_Przywóz.csv"; any other
                        // type gives "_Wywóz.csv".
                        SqlSetCommand(@"select enter_concat(:plik||rok||'_'||mc||'_'||case when typ_deklaracji=1 then 'Przywóz' else 'Wywóz' end||'.csv' ) from  intrastat where id::text = any(string_to_array(replace(:ids, ' ', ''), ','))");
                        SqlAddParameterT<string>("plik", plik);
                        SqlAddParameterT<string>("ids", st);
                        SqlOpenQuery(0);
                        KOM = ReadSelect(0);
                        c = ",";
                        TI=SplitToTabl(st, c);
                        foreach (var se in TI)
                        {
                            // Per declaration, only synthetic positions are loaded, in nr_pozycji
                            // order, copied from Z14 into Z11 and written with ";" separators.
                            SqlSetCommand(@"SELECT * FROM intrastat_poz WHERE id_intrastat=:_id and syntet=true ORDER BY nr_pozycji");
                            SqlAddParameterT<string>("_id", se);
                            SqlOpenQuery(1);
                            DTVSqlLoad("Z14", 0);
                            DTVCopy("Z14", "Z11", 1);
                            DtvToCsv("", ";", "Z11", "",1);
                        }

                        // KOM[0] is the name list from the first query.
                        ShowM("Export zakończony. Dane zapisano w pliku (ach) \n" + KOM[0], "Komunikat", 0, 2);
                    }
                }
                    
                // Uses the same path preference as the folder choice above.
                if (ExistsFile(sciezka1) == true)
                {
                    OpenFile(sciezka1);
                    b = RunExe(sciezka1, "", false, false);
                }
                else if (ExistsFile(sciezka) == true)
                {
                    OpenFile(sciezka);
                    b = RunExe(sciezka, "", false, false);
                    
                }
            }
        }

    
    }
 }
