/*
 * Validates an absence record before it is saved, and clears result to stop the save when a check
 * fails. The fields are read once into TDane, and their positions are fixed by the numbered
 * comments on that call. Database checks run first, then checks against the payroll period, then
 * the date range. Blocking failures show a message, set result to false and return, while warnings
 * only show a message. Each SqlSetCommand is followed by its own parameters, SqlOpenQuery and
 * ReadSelect before the next query is built.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN01SN1 : AlgorBase
    {
        public void A09()
        {

            // The later index lookups depend on this field order, for example TDane[8] is
            // rodzaj_nieob and TDane[9..11] are the edited days, hours and minutes.
            TDane = ReadField("d_od", "d_do", "id_ka_umowy", "kuide", "id", "id_pl_listy", "rok", "mc", // 0..7 
                          "rodzaj_nieob", "dni_edit", "godz_edit", "min_edit" ); // 8 9 10 11
            TOld = ReadFieldOld("rok", "mc");
            TD = ReadFieldOld("d_od");
            SqlSetCommand(" SELECT kadry.kontrola_kurch(:_id::bigint,:id_ka_umowy::int8,:kuide::text,:rodzaj_nieob::text,:d_od::date,:d_do::date)");
            SqlAddParameter("id_ka_umowy", TDane[2]);
            SqlAddParameter("rodzaj_nieob", TDane[8]);
            SqlAddParameter("d_od", TDane[0]);
            SqlAddParameter("d_do", TDane[1]);
            SqlAddParameter("kuide", TDane[3]);
            SqlAddParameter("_id", TDane[4]);
            SqlOpenQuery();
            D = ReadSelect();
            // Any text containing INFO is only shown, while any other non-empty text blocks the
            // save.
            if (D[0].Contains("INFO"))
            {
                ShowM(D[0], "Komunikat" , 0, 2);
            }
            else
            {
                if (D[0] != "")
                {
                    ShowM(D[0], "Komunikat", 0, 2);
                    result = false;
                    return;
                }
            }
            r = IsNewRecord();
            // A changed rok or mc on an existing record is refused while id_pl_listy still holds a
            // value, so the absence cannot move out of the payroll list it is attached to.
            if ((!Equals(TDane[6], TOld[0])) || (!Equals(TDane[7], TOld[1])))
            { 
                if (!IsEmpty(TDane[5]))
                {
                    if (!r){
                        ShowM("Wykasuj pole 'Wypłata na liście'", "Komunikat", 0, 2);
                        result = false;
                        return; 
                    }
                }
            }
            r = ToInt(TDane[6]);
            m = ToInt(TDane[7]);
            TN = RMKalArchiw("P1", r, m);
            // This warning does not block the save.
            if (TN)  ShowM("Rok,mc archiwalny - Popraw", "Komunikat", 0, 2);
            // kurch_limit runs only for type Z, and the edited day, hour and minute fields are
            // bound as short values to match the int2 casts.
            if (TDane[8] == "Z") // limit nieobecności
            {
                SqlSetCommand(" SELECT kadry.kurch_limit(:_id::int8,:id::int8,:od::date, :do::date,:ku::varchar,:dniedit::int2,:godzedit::int2,:minedit::int2)");
                SqlAddParameter("_id",TDane[4]);
                SqlAddParameter("id", TDane[2]);
                SqlAddParameter("od", TDane[0]);
                SqlAddParameter("do", TDane[1]);
                SqlAddParameter("ku", TDane[3]);
                SqlAddParameterT<short>("dniedit",TDane[9]);
                SqlAddParameterT<short>("godzedit", TDane[10]);
                SqlAddParameterT<short>("minedit", TDane[11]);
                SqlOpenQuery();
                T = ReadSelect();
                if (T[0] == "1")
                {
                    ShowM("Limit nieobecności " + TDane[3] + " został wyczerpany - sprawdź w nieobecnościach limitowanych", "Komunikat",0, 2);
                    // This case does not return, so the remaining checks still run and may show
                    // further messages.
                    result = false;
                } else 
                {
                    if (T[0] == "2")
                    {
                        ShowM("Limit nieobecności chorobowych " + TDane[3] + " został wyczerpany " , "Komunikat", 0, 2);
                    }
                }
            }
            // This check runs for every idfirm except USZ, and it only warns.
            if (idfirm != "USZ") // kontrola czy wypłata nie została już naliczona
            {
                SqlSetCommand("select 1 from pl_listy l left join pl_listy_spec s on s.id_pl_listy=l.id where s.id_ka_umowy=:id and l.rok=:r and l.mc=:m and l.is_angaz=true and status=true limit 1");
                SqlAddParameter("r", TDane[6]);
                SqlAddParameter("m", TDane[7]);
                SqlAddParameter("id", TDane[2]);
                SqlOpenQuery();
                BLOKADALISTY = ReadSelect();
                if (IsSelect) ShowM("UWAGA !!! \nWypłata została już naliczona. \n\n Zgłoś wprowadzenie nowej nieobecności osobie nalicząjącej wypłaty", "Komunikat", 0, 2);
            }
            // kontrola czy data do nie mniej od data od
            DN = ReadField("d_od", "d_do");
            // This check reads the dates again from the record instead of using TDane.
            if (DN[1] < DN[0])
            {
                ShowM("'Data do' nie może być wcześniejsza od 'daty od'", "Komunikat", 0,3);
                result = false;
                return;
            }
            // The two dates are treated as falling in the same period when the first eight
            // characters of their string forms are equal.
            prrmm1 = Substring(ToString(DN[0]), 0, 8);
            prrmm2 = Substring(ToString(DN[1]), 0, 8);
            a = Equals(prrmm1, prrmm2);
            x = 0;
            if (a.Equals(false))
            {
                SqlSetCommand(" SELECT kadry.il_mc_kalen(:_d_do::date,:_d_od::date)");
                SqlAddParameter("_d_od", DN[0]);
                SqlAddParameter("_d_do", DN[1]);
                SqlOpenQuery();
                TW = ReadSelect();
                x = ShowM("Nieobecność jest z różnych miesięcy. \n\n Czy chcesz podzielić nieobecność na zapisy " + ToString(TW[0]) + " miesięczne ?", "Komunikat", 4, 1);
                // Any answer other than 6 blocks the save and asks the user to split the absence
                // by month.
                if (x != 6) 
                { 
                    ShowM("Podziel nieobecność na przedziały miesięczne", "Komunikat", 0, 2);
                    result = false;
                    return;
                }
            }

       }
    }
}
