/*
 * Exports one recipe as a semicolon-separated CSV file for a traverse number the user types in,
 * then logs the send. A00 takes the current record's id and name, asks for confirmation, loads one
 * row from ocynk.sl_receptura into the "RCP" view, writes it to c:\receptury and, only if that
 * folder exists, adds a timestamped row to ocynk.oc_receptura_send.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Data; using System.Drawing; using System.Linq; using System.Runtime.InteropServices; using System.Data.Odbc; using QualaTro; using QualaTro.Algor; using System.Diagnostics; 
using System.Windows.Forms; namespace QualaTro.Algor.M1.OcFunkcje { public class BOCA03G : AlgorBase {
public void A00()
{
    // Drops any earlier "RCP" view so the export holds only this run's row.
    DTVRemove("RCP");
    T = ReadField(@"id", @"nazwa");
    if (!IsEmpty(T[0]))
    {
        // Only an answer of 6 continues; any other reply ends the method.
        k = ShowM(@"Czy wygenerować plik CSV z recepturą " + ToString(T[1]) + @" ?", @"Komunikat", 4, 1);
        if (k == 6)
        {
            string trawersa = MyInputBox(@"Currency",@"Podaj numer trawersy",@"",@"");
            // A "Cancel" result or empty input stops before any query or file.
            if (trawersa == @"Cancel" || IsEmpty(trawersa)) return;
            // Column order here is the CSV column order; times multiplied by 60 turn 2 into 120,
            // and speeds become round(v*1000/60), so 3 gives 50.
            s1 = @"select 	id,
            					numer,
	                            nazwa,
	                            60 * t_odtluszczanie,
              					t_odtluszczanie_ociek,
	                            -1,
	                            60 * t_trawienie,
	                            t_trawienie_ociek,
                                case when t_trawienie > 0 then 60 else 0 end,
	                            60 * t_odcynkowania,
      							t_odcynkowania_ociek, 
                                case when t_odcynkowania > 0 then 90 else 0 end,
	                            t_topik,
      							t_topik_ociek,
	                            round((v_zanurzania*100.*10.)/60.,0),
	                            round((v_wyciagania*100.*10.)/60.,0),
	                            nachylenie,
	                            case when pompowanie then 1 else 0 end,
	                            case when odcynkowanie then 1 else 0 end,
	                            case when odcynkowanie_cynkowanie then 1 else 0 end,
      							2,
      							-1,                       
      							-1,
	                            :_trawersa
	                    from ocynk.sl_receptura 
	                    where id = :_id_sl_receptura;
				    ";
            SqlSetCommand(s1);
            SqlAddParameterT<long>(@"_id_sl_receptura",T[0]);
            SqlAddParameter(@"_trawersa",trawersa);
            SqlOpenQuery();
            DTVSqlLoad(@"RCP");
            // Traverse "12" gives "12-RCP.csv", so repeated exports for one traverse reuse the
            // same name.
            nazwa_pliku = trawersa+@"-RCP.csv";
            sciezka = @"c:\receptury";
            if (ExistsDirectory(@sciezka))
            {
                DtvToCsv(@sciezka + @"\" + nazwa_pliku, @";", @"RCP", @"", 1);
                // The log row stores today's year, month, day and send time, with receptura left
                // null.
                s=@"
                               	INSERT INTO ocynk.oc_receptura_send ( rok_kal, mc_kal, dzien, d_send, receptura)
            				VALUES(extract (year from now()), extract (month from now()), extract (day from now()), now(), null)
                            ";
                SqlSetCommand(s);
                SqlOpenQuery();
            }
            else
            {
                ShowM(@"Brak ścieżki " + sciezka + "\n Plik eksportu nie zostanie utworzony!",@"Komunikat",0,2);
            }
        }
    }
}}}
