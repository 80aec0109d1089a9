/*
 * A90 loads the company header row into TFirma, then builds and opens a query for the selected
 * documents of one type on one date. For each document the query returns the inventory number,
 * item, unit, quantity and person, along with the person and place from the nearest outgoing (MM-)
 * and incoming (MM+) documents for the same item. The id list in st is parsed into integers before
 * it is spliced into the SQL. The "1=1" marker is then rewritten to add the filters chosen by xx
 * and T. Flags track which placeholders end up in the SQL, so only those parameters are added.
 */
using QualaTro.Algor;
using System;
using System.Globalization;
using System.Linq;

namespace QualaTro.Report.W1.WpMelvetec
{
    public partial class BWP07DRU : ReportBase
    {
		public void A90 ()
		{
            // The company row is read into TFirma before the command is replaced by the document
            // query.
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,idfirm FROM iksys.v_firma1 ");
            SqlOpenQuery();
            TFirma = (Object[])ReadSelect();

            // The first pair of subqueries takes the latest MM- document on or before this line's
            // date, the last pair the earliest MM+ on or after it; equal dates are ordered by id.
            s1 = @"
            	  select
            		nr_inw,
                    s.nazwa,
            		velsavik.numer_dok||' /'||typ.typ,
            		
            		(select o1.opis from wp_dokumenty d1
                         left join wp_osoby o1 on o1.id=d1.id_wp_osoby 
                         left join wp_typ_dokumentu typ on typ.id=d1.id_wp_typ_dokumentu
                        where d1.id_wp_ewidencja=s.id and d1.data<=velsavik.data and typ.typ~'MM-'
                        order by d1.data desc,d1.id desc limit 1),
                    (select o1.opis from wp_dokumenty d1
                         left join wp_miejsca o1 on o1.id=d1.id_wp_miejsca
                         left join wp_typ_dokumentu typ on typ.id=d1.id_wp_typ_dokumentu 
                        where d1.id_wp_ewidencja=s.id and d1.data<=velsavik.data and typ.typ~'MM-'
                        order by d1.data desc,d1.id desc limit 1),

                    o.opis,
                    ks.jmiar,
                    velsavik.ilosc,
                    (select o1.opis from wp_dokumenty d1
                         left join wp_osoby o1 on o1.id=d1.id_wp_osoby 
                         left join wp_typ_dokumentu typ on typ.id=d1.id_wp_typ_dokumentu
                        where d1.id_wp_ewidencja=s.id and d1.data>=velsavik.data and typ.typ~'MM\+'
                        order by d1.data asc,d1.id asc limit 1),
                    (select o1.opis from wp_dokumenty d1
                         left join wp_miejsca o1 on o1.id=d1.id_wp_miejsca
                         left join wp_typ_dokumentu typ on typ.id=d1.id_wp_typ_dokumentu 
                        where d1.id_wp_ewidencja=s.id and d1.data>=velsavik.data and typ.typ~'MM\+'
                        order by d1.data asc,d1.id asc limit 1)

            		from wp_dokumenty velsavik
                    left join wp_ewidencja s on s.id=velsavik.id_wp_ewidencja
                    left join wp_jmiar ks on ks.id=s.id_wp_jmiar
            		left join wp_typ_dokumentu typ on typ.id=velsavik.id_wp_typ_dokumentu
                    left join wp_osoby o on o.id=velsavik.id_wp_osoby
            		WHERE  velsavik.id in (<xyz>) and 1=1
                    and typ.id=:id_typ::bigint
            		ORDER BY numer
            	 ";
            // st is split on commas, and each piece is trimmed and parsed as Int64, so a piece
            // that is not a number throws instead of reaching the SQL; for example " 5, 12"
            // becomes "5,12".
            s1 = Replace(s1,"<xyz>",string.Join(",", Convert.ToString((object)st).Split(',')
                .Select(x => Convert.ToInt64(x.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture))
                .ToArray()));

            // The date filter keeps "and 1=1" at its end, so the next replacement still finds a
            // marker.
            s1 = Replace(s1,"1=1"," velsavik.data=:data::date and 1=1");
            bool zOsoba = false;
            bool zMiejsce = false;
            // Modes A and D filter by person only when T[1] is set, and B filters by place only
            // when T[4] is set. Any other mode filters only when both are set; otherwise just the
            // date filter applies.
            if (xx=="A" || xx=="D")
            {
                if (!IsEmpty(T[1]))
                {
                    // This replaces the remaining marker, so no "1=1" is left in the SQL.
                    s1 = Replace(s1,"1=1","velsavik.id_wp_osoby=:id_osoby::bigint");
                    zOsoba = true;
                }
            }
            else
            if (xx=="B")
            {
                if (!IsEmpty(T[4]))
                {
                    s1 = Replace(s1,"1=1","velsavik.id_wp_miejsca=:id_miejsca::bigint");
                    zMiejsce = true;
                }
            }
            else
            if (!IsEmpty(T[1]) && !IsEmpty(T[4]))
            {
                s1 = Replace(s1,"1=1"," velsavik.id_wp_osoby=:id_osoby::bigint and velsavik.id_wp_miejsca=:id_miejsca::bigint");
                zOsoba = true;
                zMiejsce = true;
            }

            SqlSetCommand(s1);
            // T[5] supplies the document type id, which is always required.
            SqlAddParameterT<long>("id_typ",T[5]);
            // The date is passed as text and cast to date inside the SQL.
            SqlAddParameterT<string>("data",Convert.ToString(T[2]));
            // These parameters are added only when their placeholders were inserted above.
            if (zOsoba)
                SqlAddParameterT<long>("id_osoby",Convert.ToInt64(T[1]));
            if (zMiejsce)
                SqlAddParameterT<long>("id_miejsca",Convert.ToInt64(T[4]));
            SqlOpenQuery();
        }
    }
}
