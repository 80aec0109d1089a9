/*
 * Lists and checks rows of mg_slin using helpers inherited from AlgorBase. A01 fills the grid with
 * mg_slin rows that have a group, are not linked to the mg_aslin entry 'W3', and have statu false.
 * On four master panels it narrows them further by the master's typ_km. A09 checks an entered
 * indek against the length range and regex stored in mg_aslin. A11 checks whether the row's id
 * already appears in mg_velsavik_pozycje. Both checks show a message and set result to false when
 * they fail.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MSLINKROPKIKRATY : AlgorBase
    {
        public void A01()
        {
        mpanel = MasterPanelName();
        // wh1 starts as a condition that changes nothing, so the WHERE clause stays valid when the
        // panel or typ_km matches no case.
        wh1="and true";
             /*╔═════════════════════════════════════════╗
               ║ Wyświetla wszystkie pozycje KRATEK      ║
               ║ dodatkowo selekcjonuje względem rodzaju ║
               ║ dokumentu w ktroym KRATKI się pojawiaja ║
               ╚═════════════════════════════════════════╝*/
            
             if ( mpanel=="PRR02D" || mpanel=="PRR02SPECD" || mpanel=="PRR01D" || mpanel=="PRR01SPECD")
             {
                 
                 PN = ReadFieldMaster("typ_km");
                 // An empty typ_km becomes 0, which matches no branch and keeps the default
                 // filter.
                 if (IsEmpty(PN[0]))
                 { PN[0] = 0;}
                 if (PN[0] == 5)
                 { wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='PN'";}
                 else
                 {
                     if (PN[0] == 6)
                     { wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='BO'";}
                     else
                     {
                         if (PN[0] == 8)
                         { wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='BB'";}
                         else
                         {
                             if (PN[0] == 7)
                             { wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='LP'";}
                             else
                             {
                                 // Type 9 takes every group code except the four handled above.
                                 if (PN[0] == 9)
                                 { wh1=" and (select kods from mg_grupy where id=id_mg_grupy) not in ('LP','BB','BO','PN')";}
                             }
                         }
                     }
           
                 
                 }
             }
             // wh1 starts with its own "and", so it is appended directly.
             wh = " id_mg_grupy is not null and id_mg_aslin <> (select a.id from mg_aslin a where a.aslin = 'W3') and statu = false " + wh1;
             GridSelect ("*", "mg_slin", wh, "", "","", "");
             GridFirstRec();
        }
        public void A09()
        {
           /*╔════════════════════════════════════════════╗
             ║ sprawdza poprawność wprowadzanego indeksu  ║
             ╚════════════════════════════════════════════╝*/      
            
            IND = ReadField("id_mg_aslin","indek");
            // Missing bounds default to 0 and 100. For example, with indeks_max 5 the pattern
            // becomes ^.{0,5}$. A null regex becomes an empty pattern, which matches any text.
            // Column 1 is true only if both matches succeed.
            SqlSetCommand(" SELECT aslin,:_indeks~('^.{'||coalesce(indeks_min,0)||','||coalesce(indeks_max,100)||'}$') and :_indeks~coalesce(indeks_regex,'') FROM mg_aslin WHERE id=:_id ");
            SqlAddParameterT<long>("_id",IND[0]);
            SqlAddParameterT<string>("_indeks",IND[1]);
            SqlOpenQuery();
            VAL= ReadSelect();
            if (!VAL[1]) 
            {
               ShowM("Indeks ma błędny format \n Sprawdź w deklaracji wyróżników magazynowych dla wyróżnika " + VAL[0], "Komunikat", 0, 2);
               // A false result marks the check as failed.
               result = false;
            }
        }   
       
        public void A11()
        {
            T = ReadField("id");
            // exists yields one boolean, which is read back as OS[0].
            SqlSetCommand(" SELECT exists (select 1 from mg_velsavik_pozycje where id_mg_slin=:_id)");
            SqlAddParameterT<long>("_id",T[0]);
            SqlOpenQuery();
            OS = ReadSelect();
            if (OS[0])
            {
               ShowM("Indeks był już raz wykorzystany w dokumencie", "Komunikat", 0, 2);
               result = false;
            }
        } 

    }
}
