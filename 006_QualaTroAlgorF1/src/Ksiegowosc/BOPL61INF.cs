/*
 * Builds and opens Word documents for one fee record. A00 reads the record's fields and stops if
 * the id is empty or the record is cancelled. Otherwise it picks a template variant from
 * wpx_oplaty_config for the record's branch and account. It then turns the template text into one
 * or two document paths by replacing placeholders with record values. Each document is filled with
 * marker values from a database function, and the panel's grid is refreshed.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BOPL61INF : AlgorBase
    {
        public void A00()
        {
            // The T indexes follow the order of these names: T[0] is id and T[9] is nr_kwartal.
            T = ReadField("id", "oddz", "zlew", "lporz", "osoba", "anuluj", "grupa_oplat", "karp_rok_pyt","rok","nr_kwartal");

            c2 = "2";
            if (!IsEmpty(T[0]))
            {
                // A null cancel flag counts as not cancelled.
                if (Coalesce(T[5], false) == false)
                {
                    path = "";
                    var wzor = "";
                    tt2 = 0;
                    // A fee group containing "R" uses variant 2. Otherwise the T[7] flag picks
                    // variant 4 when true and variant 3 when false or null. c2 keeps the variant
                    // and later becomes the end of the key passed to WordReplaceShow.
                    if (!Contains(T[6], "R"))
                    {
                        if (Coalesce(T[7], false) == true)
                        {
                            c2 = "4";
                            // Returns the template text and path_info2 joined by '|', then refer3,
                            // then refer8 falling back to refer3, then an integer defaulting to 0.
                            SqlSetCommand(
                                @" select trim(coalesce(path_wzor4,''))||'|'||trim(coalesce(path_info2,'')), refer3,coalesce(refer8,refer3), coalesce(pole_int4,0) from wpx_oplaty_config where (oddz,zlew)=(:oddz,:zlew) ");
                        }
                        else
                        {
                            c2 = "3";
                            SqlSetCommand(
                                @" select trim(coalesce(path_wzor3,''))||'|'||trim(coalesce(path_info2,'')), refer3,coalesce(refer8,refer3), coalesce(pole_int3,0) from wpx_oplaty_config where (oddz,zlew)=(:oddz,:zlew) ");
                        }
                    }
                    else
                    {
                        c2 = "2";
                        SqlSetCommand(
                            @" select trim(coalesce(path_wzor2,''))||'|'||trim(coalesce(path_info2,'')), refer3,coalesce(refer8,refer3), coalesce(pole_int2,0) from wpx_oplaty_config where (oddz,zlew)=(:oddz,:zlew) ");
                    }
                    SqlAddParameterT<string>("oddz", T[1]);
                    SqlAddParameterT<string>("zlew", T[2]);

                    SqlOpenQuery(0);
                    TT = ReadSelect(0);
                    // If no config row matches, path and wzor stay empty and tt2 stays 0.
                    if (IsSelect)
                    {
                        // After 2019, each "470." in the refer8 value becomes "4701.", for example
                        // "470.5" becomes "4701.5". That value then replaces refer3 as the info
                        // text.
                        if (T[8] > 2019)
                        {
                            TT[2] = Replace(TT[2], "470.", "4701.");
                            TT[1] = TT[2];
                        }
                        TT[0] = Replace(TT[0], "wzor", "wzor2020");
                        path = TT[0];
                        path = Replace(path, "info", TT[1]);
                        path = Replace(path, "LPORZ", ToString(T[3]));
                        path = Replace(path, "OSOBA", T[4]);
                        path = Replace(path, "ROK", ToString(T[8]));
                        // wzor differs from path only in the "_20" appended to the info text.
                        wzor = TT[0];
                        wzor = Replace(wzor, "info", TT[1] + "_20");
                        wzor = Replace(wzor, "LPORZ", ToString(T[3]));
                        wzor = Replace(wzor, "OSOBA", T[4]);
                        wzor = Replace(wzor, "ROK", ToString(T[8]));
                        tt2 = TT[3];
                    }
                    panelName = PanelName();

                    // This check runs after the config lookup. A missing quarter shows a message
                    // and stops before any document is produced.
                    if (IsEmpty(T[9]))
                    {
                        ShowM("Brak uzupełnionego kwartału", "Komunikat");
                        return;
                    }
                    // For 2018 quarters 1 to 3, only path is produced. Otherwise wzor is produced
                    // too, and its query passes false instead of true as the last function
                    // argument.
                    if (T[8] == 2018 && T[9] < 4)
                    {
                        WordReplaceShow(path,
                            " select v,k from  public.wpx_oplaty_info_znaczniki_zm( :id, false, true  ) x( v text, k text) ",
                            T[0], panelName, T[1] + T[2] + c2);
                    }
                    else
                    {
                        WordReplaceShow(path,
                            " select v,k from  public.wpx_oplaty_info_znaczniki_zm( :id, false, true  ) x( v text, k text) ",
                            T[0], panelName, T[1] + T[2] + c2);
                        WordReplaceShow(wzor,
                            " select v,k from  public.wpx_oplaty_info_znaczniki_zm( :id, false, false ) x( v text, k text) ",
                            T[0], panelName, T[1] + T[2] + c2);
                    }

                    GridRefresh(panelName);
                }
            }
        }
    }
}
