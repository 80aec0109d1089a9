/*
 * Prepares address-label data. The user picks a label format and, for every format except the
 * list, types label numbers, whose count must match the selected records. A PostgreSQL query
 * returning name lines, street, postal code and country is then built for the current panel's
 * source table and run. A00 passes data through inherited fields (st, s1, TOrder, TKumul) in a
 * fixed order: selection, prompts, query text, IN-list substitution, then execution.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class SR01DRUBS:ReportBase
    {
        public void A00()
        {
            // st is used later both as a comma-counted list and as the body of an SQL IN clause,
            // so when it is non-empty it holds comma-separated ids.
            st = GridSelRow();

            c = ",";
            i = 0;

            // The combo box offers values 1 to 4. Only value 4 is tested below, and it skips both
            // the label-number prompt and the count check.
            sel_naklejki = @"
   select 1 as v,'mala 105x48 12 szt.' as k
			    union 
                select 2 as v,'duża 105x74 8 szt.' as k
			    union 
                select 3 as v,'duża 115x43 14 szt.' as k
			    union 
                select 4 as v,'lista' as k
			    order by v";
            rodz_naklejki = MyInputBox("ComboBox", "Wprowadź rodzaj naklejki:", "", sel_naklejki);
            // An answer of "Cancel" or an empty answer ends A00 before any query is built.
            if (rodz_naklejki == "Cancel" || IsEmpty(rodz_naklejki))
            {
                return;
            }
            if (ToInt(rodz_naklejki) != 4)
            {

                nr_naklejki = MyInputBox("TextBox", "Wprowadź numer naklejki: np. 1,2,3 lub 3,4 itp.", "1", "");
            if (nr_naklejki == "Cancel" || IsEmpty(nr_naklejki))
            {
                return;
            }
            else if (nr_naklejki == "0") {
                ShowM("Wydruk anulowany.", "Kontrahenci", 0, 0);
                    return;
                }
                kumulacja = 0;
                // Both counts split on c. Each selected record must pair with one entered label
                // number: with three selected ids and the entry "3,4", the counts differ and A00
                // stops. When nothing is selected, the check is skipped.
                il_petli = SplitCount(ToString(nr_naklejki), c);
            if (!IsEmpty(st))
            {
                st = ToString(st);
                il_kontr = SplitCount(st, c);
                if (il_petli != il_kontr)
                {
                    ShowM("Ilość kontrahentów różna od ilości naklejek.", "Kontrahenci", 0, 2);
                    return;
                }
            }
                
            }

            panelName = PanelName();
            if (panelName == "SEK01W")
            {
                // When zlepr is 'K', the name and address come from the contractor's 'K' contact
                // with the highest lpadres (DISTINCT ON keeps the first row per id_kontr), falling
                // back to the contractor row. Otherwise they come from the person's rodzaj '3'
                // address with the latest d_od, falling back to the fields on se. The postal code
                // is stripped of '-' and rebuilt, so '00950' and '00-950' both become '00-950'.
                s1 = @"
            SELECT
            		case when se.zlepr='K' then coalesce(a.nazwa1,kont.nazwa1,' ') else coalesce(p.nazwisko,se.adresat,'')||' '||coalesce(p.imie,'') end as nazwa1,
            		case when se.zlepr='K' then coalesce(a.nazwa2,kont.nazwa2,' ') else ' ' end as nazwa2,
            		case when se.zlepr='K' then coalesce(a.nazwa3,kont.nazwa3,' ') else ' ' end as nazwa3,
            		case when se.zlepr='K' then coalesce(a.ulica,kont.ulica,' ') else coalesce(ad.ulica,ad.miejscowosc,ad.poczta,se.ulica)||' '||coalesce(ad.nr_domu,se.nr_domu,'')||''||coalesce('/'||ad.nr_lokalu,'/'||se.nr_lokalu,'') end as ulica,
            		case when se.zlepr='K' then coalesce(a.kod,kont.kod,'')||' '||coalesce(a.poczta,kont.poczta,'') else "+
             "substring(replace(coalesce(ad.kod_pocztowy,se.kod,''),'-','') for 2)||'-'||substring(replace(coalesce(ad.kod_pocztowy,se.kod,''),'-','') from 3)||' '||coalesce(ad.poczta,se.poczta,'') end as kod,"+
                   @"coalesce(a.kraj,kont.kraj,'')
            		from se_korespondencja_poz se
            		left join kontr_perso k_p on k_p.id=se.id_kontr_perso
            		left join kontr kont on kont.id=k_p.id_kontr
            		left join (select distinct on (id_kontr) * from kontr_kontakt where rodzaj='K' order by id_kontr,lpadres desc)	a on a.id_kontr=kont.id
            		LEFT JOIN ka_perso p ON k_p.id_perso = p.id
            		LEFT JOIN (select distinct on (id_ka_perso)
            					* from ka_adresy
            					where rodzaj='3' order by id_ka_perso,d_od desc) ad on ad.id_ka_perso=p.id
            		where se.id=:"+ panelName + @".id
            ";



            }
            else if (panelName == "SR01")
            {
                // Same columns as above, read from mg_sprzedaz, but the person branch has no
                // fallback to address fields on se.
                s1 = @"
            SELECT
                    case when se.zlepr='K' then coalesce(a.nazwa1,kont.nazwa1,' ') else coalesce(p.nazwisko,'')||' '||coalesce(p.imie,'') end as nazwa1,
                    case when se.zlepr='K' then coalesce(a.nazwa2,kont.nazwa2,' ') else ' ' end as nazwa2,
                    case when se.zlepr='K' then coalesce(a.nazwa3,kont.nazwa3,' ') else ' ' end as nazwa3,
                    case when se.zlepr='K' then coalesce(a.ulica,kont.ulica,' ') else coalesce(ad.ulica,ad.miejscowosc,ad.poczta)||' '||ad.nr_domu||' '||coalesce('/'||ad.nr_lokalu,'') end as ulica,
                    case when se.zlepr='K' then coalesce(a.kod,kont.kod,'')||' '||coalesce(a.poczta,kont.poczta,'') else substring(replace(coalesce(ad.kod_pocztowy,''),'-','') for 2)||'-'||substring(replace(coalesce(ad.kod_pocztowy,''),'-','') from 3)||' '||coalesce(ad.poczta,'') end as kod,
                    coalesce(a.kraj,kont.kraj,'')
                    from mg_sprzedaz se
                    left join kontr_perso k_p on k_p.id=se.id_kontr_perso
                    left join kontr kont on kont.id=k_p.id_kontr
            	   left join (select distinct on (id_kontr) * from kontr_kontakt where rodzaj='K' order by id_kontr,lpadres desc)	a on a.id_kontr=kont.id
                    LEFT JOIN ka_perso p ON k_p.id_perso = p.id
                    LEFT JOIN (select distinct on (id_ka_perso)
                                * from ka_adresy
                                where rodzaj='3' order by id_ka_perso,d_od desc) ad on ad.id_ka_perso=p.id
                    where se.id=:" + panelName + @".id
            ";
            }

            if (!IsEmpty(st))
            {
                
                // The search text must match the WHERE clause exactly, including panelName;
                // otherwise the query stays bound to the single panel id.
                s1 = Replace(s1, "se.id=:" + panelName + ".id", "se.id in (" + st + ")");
            }
                

            // The command text must be set before the query is opened and before Tabl(0) is read.
            SqlSetCommand(s1);
            SqlOpenQuery();
            TOrder = Tabl(0);

            // TOrder and TKumul both take Tabl(0) before being passed to SqlSorti with "t".
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
