/*
 * Exports the recipe of the current row to a CSV file, with checks and a confirmation first. A00
 * reads the row's id, id_sl_trawersa and data_send, requires at least one row in
 * ocynk.oc_podwieszanie_receptura and looks up the sl_trawersa number. After the user confirms,
 * the database function ocynk.receptura_to_csv builds the CSV text, which is saved into the
 * directory returned by iksys.parametry('DKRECEPTURY'). Only when that directory exists is the row
 * stamped with data_send, the CSV text logged in ocynk.oc_receptura_send and the OCR06 grid
 * refreshed.
 */
using System.Linq;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR06G:AlgorBase
    {
        public void A00()
        {
            // ReadField returns values in the order requested, so TGr[0] is id, TGr[1]
            // id_sl_trawersa and TGr[2] data_send; the rest of the method relies on these indexes.
            TGr = (object[])ReadField(new string[] { "id", "id_sl_trawersa", "data_send" });
            // With an empty id the method does nothing and shows no message.
            if (!IsEmpty(TGr[0])) 
            {
                SqlSetCommand(@" SELECT id FROM ocynk.oc_podwieszanie_receptura WHERE id_oc_podwieszanie = :_id_oc_podwieszanie");
                SqlAddParameterT<long>("_id_oc_podwieszanie",TGr[0]);
                SqlOpenQuery();
                R = (object[])ReadSelect();
                // Only whether a recipe row exists matters; IsSelect is false when none was found,
                // and the export stops before any file is written or any row is updated.
                if (false == IsSelect)
                {
                    ShowM("Brak wypełnionej receptury - generowanie receptury niemożliwe.","Komunikat",0,2); 
                    return;   
                }    
                SqlSetCommand(@" SELECT numer FROM ocynk.sl_trawersa WHERE id = :_id_sl_trawersa");
                SqlAddParameterT<long>("_id_sl_trawersa",TGr[1]);
                SqlOpenQuery();
                // TR[0] holds the trawersa number, used both in the prompt and in the file name.
                TR = (object[])ReadSelect();

                // A non-empty data_send means an earlier export, so the user must confirm again;
                // any answer other than 6 ends the method.
                if (!IsEmpty(TGr[2]))
                {
                    k=ShowM("Receptura już była generowana - czy wygenerować jeszcze raz ?","Komunikat",4,1); 
                    if (k != 6) {
                        return;
                    }
                }
                else
                {
                    k=ShowM("Czy wygenerować plik CSV z recepturą do Automatyki dla trawersy numer "+ToString(TR[0])+" ?" ,"Komunikat",4,1); 
                }
                // k comes from whichever prompt ran; on the repeat path it can only be 6 here.
                if (k == 6)
                {
                    s1 =
                    @" select  :_id_oc_podwieszanie,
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
                                    :_id_sl_trawersa
                            from ocynk.oc_podwieszanie_receptura 
                            where id_oc_podwieszanie = :_id_oc_podwieszanie;
            			";
                    // The bigint cast fixes the parameter type for the function call, which
                    // returns the whole CSV text as a single value.
                    SqlSetCommand(@" SELECT ocynk.receptura_to_csv( :_id_oc_podwieszanie :: bigint) ");
                    SqlAddParameterT<long>("_id_oc_podwieszanie",TGr[0]);
                    SqlOpenQuery();
                    T = (object[])ReadSelect();
                    // The function signals failure by returning the text BŁĄD instead of CSV, so
                    // no file, update or log entry follows.
                    if ("BŁĄD".Equals(T[0]))
                    {
                        ShowM("Wystąpił błąd - skontaktuj się z Serwisem\n\nPlik eksportu z recepturą nie zostanie utworzony!","Komunikat",0,2); 
                        return;
                    }
                    // The number is left-padded with zeros to two characters: 7 gives 07-RCP,
                    // while 12 stays 12-RCP.
                    nazwa_pliku = PadLeft(ToString(TR[0]),2,"0")+"-RCP";
                    SqlSetCommand(@" SELECT iksys.parametry('DKRECEPTURY' :: text) ");
                    SqlOpenQuery();
                    S = (object[])ReadSelect();
                    // The target directory is read from the DKRECEPTURY parameter on every export.
                    sciezka = S[0];
                    if (ExistsDirectory(sciezka))
                    {
                        // The CSV text is buffered by TxtOpen and TxtWrite, then TxtSave writes it
                        // as nazwa_pliku with the csv extension into sciezka.
                        TxtOpen(); 
                        TxtWrite(T[0]);
                        TxtSave(0,sciezka,nazwa_pliku,"csv",2);
                        // The row is stamped only after the file is saved; icolor is also reset to
                        // null.
                        SqlSetCommand(@" UPDATE ocynk.oc_podwieszanie SET data_send = now(), icolor = null WHERE id = :_id_oc_podwieszanie ");
                        SqlAddParameterT<long>("_id_oc_podwieszanie",TGr[0]);
                        SqlOpenDml();
                        // Each export is logged with the date split into year, month and day, plus
                        // the full timestamp and the exported CSV text.
                        s = @"
                               	INSERT INTO ocynk.oc_receptura_send (          rok_kal,                     mc_kal,                    dzien, d_send,        receptura)
            								         VALUES(extract ( year from now()), extract (month from now()), extract (day from now()),  now(), :_receptura_send)
                            ";
                        SqlSetCommand(s);
                        SqlAddParameterT<string>("_receptura_send",T[0]);
                        SqlOpenDml();
                        // Refreshes the OCR06 grid so the new data_send is shown.
                        GridRefreshForm("Ocynkownia","OCR06");                
                    } 
                    else
                    {
                        // When the directory is missing, its path is shown and neither the row nor
                        // the log is changed.
                        ShowM("Brak ścieżki "+sciezka+"\n Plik eksportu z recepturą nie zostanie utworzony!","Komunikat",0,2);                          
                        return;
                    }
                }                    
            }
        }    
    }
}
