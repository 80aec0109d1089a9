/*
 * Gated by Haslo2, prompts for a year-month, validates and splits it in one SQL query, maps the
 * year and month through two modulf1 functions, passes those to replic.export, then runs
 * eksport.bat from the EdPrimoPath folder and reports the outcome.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
    public class BMUEXP : AlgorBase
    {
        public void A00() 
        {
            b = Haslo2();
            if(b)
            {
                TD = MyInputBox("TextBox","Podaj rok,mc eksportu danych w formacie RRRR-MM","","");
                // The input box's cancel result arrives as the literal text "Cancel", so it is
                // checked like empty input.
                if(TD == "Cancel" || IsEmpty(TD))
                {
                    return;
                }

                // The regex accepts years 1000–2999 and months 01–12. For example, "2024-03" gives
                // true, "2024" and "03".
                SqlSetCommand(@"select :_d ~'^[1-2][0-9]{3}-([0][1-9]|[1][0-2])$',substring(:_d for 4),substring(:_d from 6 for 2)");
                SqlAddParameter(":_d",TD);
                SqlOpenQuery();
                T = (object[])ReadSelect();

                // T[0] holds the regex match result. If it is false, the format error message is
                // shown.
                if(T[0])
                {
                    SqlSetCommand(@"select modulf1.rmkal_rm_r(:_rok::smallint, :_mc::smallint, 'F1'::character varying,:ksiegi::int2),modulf1.rmkal_rm_m(:_rok::smallint, :_mc::smallint, 'F1'::character varying,:ksiegi::int2)");
                    SqlAddParameter(":_rok",T[1]);
                    SqlAddParameter(":_mc",T[2]);
                    SqlOpenQuery();
                    TRokMc = (object[])ReadSelect();

                    SqlSetCommand( "SELECT replic.export(:_rok1,:_mc1)");
                    SqlAddParameter( ":_rok1",TRokMc[0]);     
                    SqlAddParameter( ":_mc1",TRokMc[1]);     
                    SqlOpenDml();

                    aaa = GetPath("EdPrimoPath");
                    sciezka = aaa + "eksport.bat";

                    // If RunExe returns false, the export-failed message is shown.
                    b = RunExe(sciezka,"",false,true);
                    if(b)
                    {
                        ShowM("Plik eksportu został wykonany i spakowany?","Administracja",0,0);
                    }
                    else 
                    {
                       ShowM("Eksport nie został wykonany.","Administracja",0,2);   
                    }
                }
                else 
                {
                    ShowM("Eksport nie został wykonany. Błędny format daty.","Administracja",0,2);                
                }
            }
        }
    }
}
