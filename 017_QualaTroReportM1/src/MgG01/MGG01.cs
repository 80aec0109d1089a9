/*
 * Sets up the filter fields for a per-group, per-item stock summary and runs the query that builds
 * it. A99 assigns the shared base-class settings that serve as arguments, registers two text
 * filters through WARS, then calls ComboRokMc. A90 assembles a PostgreSQL statement, splices in
 * WarSelekt, binds year and month from rokKala and mcKala, and opens it. Rows come out one per
 * group and item, with an opening balance plus nine value/quantity column pairs, sorted by group
 * code then index.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgG01
{
    public partial class MGG01 : ReportBase
    {
        /// <summary>
        /// Both WARS calls reuse the settings assigned below and differ only in field name and
        /// caption, so changing any of these settings affects both filters.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "rej";
            fieldName = "rej.rejestr";
            parName = "naz";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Registers a TextBox filter on kods, captioned Grupa, passing the same name in all
            // three name slots.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "kods", "kods", "kods", widocznosc, "Grupa", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "indek", "indek", "indek", widocznosc, "Indeks", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            ComboRokMc(true);
   
        }

        public void A90()
        {

// The inner union sums two row sources per group and item: opening balances from mg_kmg_mc rows
// with mc = 0 for the year, and document positions up to month a_mc. The ~ operator is a
// PostgreSQL regular-expression match, so an nr_kol_g01 value containing the digit anywhere counts
// for that column, while column 9 needs an exact '9'. Columns 4 and 8 total columns 1-3 and 4-6.
// ZW-type documents enter 7 and 8 negated, e.g. ilosc 5 at cena0 2.00 gives -5 and -10.00. Column
// 9 carries -cena1 with quantity 0.
s1 = @" select gr1.kods,slin1.indek,slin1.nazwa,jm.jmiar,zzz.*,lpad(gr1.kods,8,'0')||lpad(slin1.indek,20,'0') as sort
            	from (
            select sum(bo_wartosc),
            	sum(bo_ilosc),
            	sum(wartosc_1),
            	sum(ilosc_1),
            	sum(wartosc_2),
            	sum(ilosc_2),
            	sum(wartosc_3),
            	sum(ilosc_3),
            	sum(wartosc_4),
            	sum(ilosc_4),
            	sum(wartosc_5),
            	sum(ilosc_5),
            	sum(wartosc_6),
            	sum(ilosc_6),
            	sum(wartosc_7),
            	sum(ilosc_7),
            	sum(wartosc_8),
            	sum(ilosc_8),
            	sum(wartosc_9),
            	sum(ilosc_9),
                  id_mg_grupy,
                  id_mg_slin
             from (
            	select
            		case when xxx.mc=0 then mc_przychody_wartosc else 0 end as bo_wartosc,
            		case when xxx.mc=0 then mc_przychody_ilosc else 0 end as bo_ilosc,
            		0 as wartosc_1,
            		0 as ilosc_1,
            		0 as wartosc_2,
            		0 as ilosc_2,
            		0 as wartosc_3,
            		0 as ilosc_3,
            		0 as wartosc_4,
            		0 as ilosc_4,
            		0 as wartosc_5,
            		0 as ilosc_5,
            		0 as wartosc_6,
            		0 as ilosc_6,
            		0 as wartosc_7,
            		0 as ilosc_7,
            		0 as wartosc_8,
            		0 as ilosc_8,
            		0 as wartosc_9,
            		0 as ilosc_9,
            		id_mg_grupy,
            		id_mg_slin
            		from
            		(select slin.id,slin.indek,slin.id_mg_grupy,kmg.*,kmc.* from mg_slin slin
            		left join mg_kmg kmg on kmg.id_mg_slin=slin.id
            		left join mg_kmg_mc kmc on kmc.id_mg_kmg=kmg.id
            		where slin.id_mg_grupy is not null and rok=:a_rok
            		) xxx
            union all 
            	select 
            		0 as bo_wartosc, 
            		0 as bo_ilosc,
                        case when velsavik.nr_kol_g01 ~ '1' then round(ilosc*p.cena0,2) else 0 end as wartosc_1,
                        case when velsavik.nr_kol_g01 ~ '1' then ilosc else 0 end as ilosc_1,
                        case when velsavik.nr_kol_g01 ~ '2' then round(ilosc*p.cena0,2) else 0 end as wartosc_2,
                        case when velsavik.nr_kol_g01 ~ '2' then ilosc else 0 end as ilosc_2,
                        case when velsavik.nr_kol_g01 ~ '3' then round(ilosc*p.cena0,2) else 0 end as wartosc_3,
                        case when velsavik.nr_kol_g01 ~ '3' then ilosc else 0 end as ilosc_3,
                        case when (velsavik.nr_kol_g01 ~ '1' or velsavik.nr_kol_g01 ~ '2' or velsavik.nr_kol_g01 ~ '3')  then round(ilosc*p.cena0,2) else 0 end as wartosc_4,
                        case when (velsavik.nr_kol_g01 ~ '1' or velsavik.nr_kol_g01 ~ '2' or velsavik.nr_kol_g01 ~ '3')  then ilosc else 0 end as ilosc_4,
            		case when velsavik.nr_kol_g01 ~ '4' then round(ilosc*p.cena0,2) else 0 end as wartosc_5,
            		case when velsavik.nr_kol_g01 ~ '4' then ilosc else 0 end as ilosc_5,
            		case when velsavik.nr_kol_g01 ~ '5' then round(ilosc*p.cena0,2) else 0 end as wartosc_6,
            		case when velsavik.nr_kol_g01 ~ '5' then ilosc else 0 end as ilosc_6,
            		case when velsavik.nr_kol_g01 ~ '6' then round((case when velsavik.typdo ~ 'ZW' then -ilosc else ilosc end)*p.cena0,2) else 0 end as wartosc_7,
            		case when velsavik.nr_kol_g01 ~ '6' then (case when velsavik.typdo ~ 'ZW' then -ilosc else ilosc end) else 0 end as ilosc_7,
                        case when (velsavik.nr_kol_g01 ~ '4' or velsavik.nr_kol_g01 ~ '5' or velsavik.nr_kol_g01 ~ '6')  then round((case when velsavik.typdo ~ 'ZW' then -ilosc else ilosc end)*p.cena0,2) else 0 end as wartosc_8,
            		case when (velsavik.nr_kol_g01 ~ '4' or velsavik.nr_kol_g01 ~ '5' or velsavik.nr_kol_g01 ~ '6')  then (case when velsavik.typdo ~ 'ZW' then -ilosc else ilosc end) else 0 end as ilosc_8,
                        case when velsavik.nr_kol_g01='9' then round(-p.cena1,2) else 0 end as wartosc_9 /* DOK PRZ */,
                        case when velsavik.nr_kol_g01='9' then 0 else 0 end as ilosc_9,
            		id_mg_grupy,
            		id_mg_slin
            	from mg_velsavik_pozycje p
            	left join mg_velsavik d on d.id=p.id_mg_velsavik
            	left join mg_dowody velsavik on velsavik.id=d.id_mg_dowody
            	left join mg_slin slin on slin.id=p.id_mg_slin
            	where  slin.id_mg_grupy is not null and velsavik.nr_kol_g01 is not null and d.rok=:a_rok and d.mc<=:a_mc ) yyy group by id_mg_grupy,id_mg_slin ) zzz
            left join mg_slin slin1 on slin1.id = zzz.id_mg_slin
            left join mg_grupy gr1 on gr1.id=zzz.id_mg_grupy
            left join mg_jmiar jm on jm.id=slin1.id_mg_jmiar
            WHERE true
            order by kods,indek
            ";

             // WarSelekt is inserted only when non-empty, and the trailing WHERE true keeps the
             // statement valid either way.
             if (WarSelekt != "")
             {
                 // String.Replace is case-sensitive and every other where in the query is
                 // lowercase, so only the final WHERE receives the condition, e.g. condition X
                 // yields WHERE X AND true.
                 s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
             }

             // The finished text is also kept in h1 before it is set as the command.
             h1 = s1;

             SqlSetCommand(h1);
             // Parameters are bound after SqlSetCommand and before SqlOpenQuery; a_rok restricts
             // both the balance rows and the documents, while a_mc restricts only the documents.
             SqlAddParameter("a_rok", rokKala);
             SqlAddParameter("a_mc", mcKala);
             SqlOpenQuery();

        }


    }
}
