/*
 * Closes a group in the report by writing the accumulated work, travel, standby and total time
 * spans as decimal hours into a totals row, printed with the p02 layout. For variant 11 it also
 * runs a monthly surcharge query for the current contractor, grouped by account and surcharge
 * rate, and passes the result to SqlSorti. The counters and accumulators are then reset for the
 * next group. The reset must come after printing, because the printed row is read from TRAZK and
 * the ksp_ spans.
 */
using System;

using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.M1.SprzetTransp
{
	public partial class SITSPRZET : ReportBase
	{
		public void A12()
		{
			TRAZK[1] = "Razem praca:";
			// The hours and minutes are combined into decimal hours, so 7 h 5 min becomes
			// about 7.083.
			TRAZK[3] = ToDecimal(ToString(SpanToX(ksp_praca, "h"))) + ToDecimal(ToString(SpanToX(ksp_praca, "m"))) / 60m;
			// Travel, standby and the overall total are converted the same way, into columns 7, 9
			// and 11.
			TRAZK[7] = ToDecimal(ToString(SpanToX(ksp_dojazd, "h"))) + ToDecimal(ToString(SpanToX(ksp_dojazd, "m"))) / 60m;
			TRAZK[9] = ToDecimal(ToString(SpanToX(ksp_postoj, "h"))) + ToDecimal(ToString(SpanToX(ksp_postoj, "m"))) / 60m;
			TRAZK[11] = ToDecimal(ToString(SpanToX(ksp_razem, "h"))) + ToDecimal(ToString(SpanToX(ksp_razem, "m"))) / 60m;
			DruT("p02", TRAZK);
			// The counters are reset and lp is advanced only after the row has been printed.
			liczk = 0;
			lp = lp + 1;
			lp2 = 0;
			if (wariant == 11)
			{
				// Each card counts effective time plus paid standby plus position change time.
				// When rodz_dnia_bool is false, only the part above 8 hours counts, so 10 h gives
				// 2 h, and at rate 15 that is a value of 30. Cards without a rate are dropped, and
				// a missing registration number is grouped under 'Brak konta'.
				s2 = @"select coalesce(konto,'Brak konta'),
            			(extract('epoch' from sum(xxx.ilosc))/3600.0)::numeric as ilosc,
            			stawka_doplaty,
            			sum(xxx.wynik) as wartosc
            			from (select
            	case when (select rodz_dnia_bool(k.data))
            	then
            		((extract
            		('epoch' from ((coalesce(godz_efektywnych,'00:00:00'::interval)+
            		coalesce(godz_postoju_platnego,'00:00:00'::interval)+
            		coalesce(godz_zmiana_stanowiska,'00:00:00'::interval)))))/3600.0)::numeric*
            		coalesce(stawka_doplaty,0)
            	else
            		case when
            			(coalesce(godz_efektywnych,'00:00:00'::interval)+
            			coalesce(godz_postoju_platnego,'00:00:00'::interval)+
            			coalesce(godz_zmiana_stanowiska,'00:00:00'::interval)) > '08:00:00'::interval
            		then ((extract
            			('epoch' from ((coalesce(godz_efektywnych,'00:00:00'::interval)+
            			coalesce(godz_postoju_platnego,'00:00:00'::interval)+
            			coalesce(godz_zmiana_stanowiska,'00:00:00'::interval)) - '08:00:00'::interval)))/3600.0)::numeric*
            			coalesce(stawka_doplaty,0)
            		else 0.0 end
            	end as wynik,
            	case when (select rodz_dnia_bool(k.data))
            	then
            		(coalesce(godz_efektywnych,'00:00:00'::interval)+
            		coalesce(godz_postoju_platnego,'00:00:00'::interval)+
            		coalesce(godz_zmiana_stanowiska,'00:00:00'::interval))
            	else
            		case when
            			((coalesce(godz_efektywnych,'00:00:00'::interval)+
            			coalesce(godz_postoju_platnego,'00:00:00'::interval)+
            			coalesce(godz_zmiana_stanowiska,'00:00:00'::interval)) - '08:00:00'::interval) > '00:00:00'::interval
            		then
            			(coalesce(godz_efektywnych,'00:00:00'::interval)+
            			coalesce(godz_postoju_platnego,'00:00:00'::interval)+
            			coalesce(godz_zmiana_stanowiska,'00:00:00'::interval)) - '08:00:00'::interval
            		else '00:00:00'::interval end
            	end as ilosc,
            	stawka_doplaty,
            	substring(u.nr_rejestracyjny for 2) as konto
            	from zallelor_karty_drogowe k
            	left join zallelor_slurz u on u.id=k.id_zallelor_slurz
            	left join zallelor_karty_grupy g on g.id=k.id_zallelor_karty_grupy
            	where stawka_doplaty is not null
            	and k.rok_kal=:_rokKal and k.mc_kal=:_mcKal and k.id_kontr_perso=:id_kp and TRUE )
            	xxx group by xxx.konto,xxx.stawka_doplaty order by konto";
				// An empty WarSelekt keeps the literal TRUE in the query, so no extra filter
				// applies.
				if (WarSelekt != "")
					s2 = Replace(s2, "TRUE", WarSelekt);
				SqlSetCommand(s2);
				SqlAddParameter("_rokKal", rokKala);
				SqlAddParameter("_mcKal", mcKala);
				SqlAddParameter("id_kp", id_kontr);
				SqlOpenQuery();
				// Both tables start empty before SqlSorti fills them from the open query.
				TOrder = Tabl(0); TKumul = Tabl(0);
				SqlSorti(1, "t2", TOrder, TKumul, 20);
			}
			// The accumulators go back to empty spans so the next group totals from zero.
			ksp_praca = ToString(Span());
			ksp_dojazd = ToString(Span());
			ksp_postoj = ToString(Span());
			ksp_razem = ToString(Span());
			// A fresh 13-slot row with three null labels and ten zero amounts.
			TRAZK = Tabl(null, null, null, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
		}
	}
}
