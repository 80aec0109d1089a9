/*
 * Reads the entry rows of one ks_salda record (id from t[8]) into t1 with A01; A20 prints the row
 * held in t1 and adds both amounts to the SUMA total.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.F1.LorneTo
{
	public partial class BFR06DRU : ReportBase
	{


		public void A01()
		{	s2=@"
            	select
            		poz.nr_dowodu,
            		to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		poz.opis,
            		coalesce(poz.kwota_nal,0),
                 	coalesce(poz.kwota_zob,0),
            		' '::varchar,
            		to_char(poz.term_p,'dd.mm.yyyy'::text),
            		coalesce(s.osoba,' '),
            		to_char(poz.term_p,'dd.mm.yyyy'::text)
            	from ks_salda s
            	left join ks_salda_poz poz on poz.id_ks_salda=s.id
            	where s.id=:_id ;
            	";
			// Because of the left join, a record with no entries still yields one row, and
			// coalesce turns its amounts into 0.
			SqlSetCommand(s2);
			SqlAddParameter("_id", t[8]);
			SqlOpenQuery(1, null);
			t1 = ReadSelect(1);
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti(1,"t1",TOrder,TKumul,20);

		}

		public void A02()
		{	p2=0;

		}

		public void A20()
		{	LineMin(1,"p04");
			LineMinAdd(1,"p03");
			// t1[8] is the term_p date column.
			DruP("p03"," ",t1[0],t1[1],t1[8],t1[2],t1[3],t1[4]);
			DTVAdd("SUMA","Razem:",t1[3],t1[4]);

		}

	}

}
