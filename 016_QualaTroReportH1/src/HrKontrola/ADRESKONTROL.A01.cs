/*
 * Prints one report row for a person, built from that person's newest address, with the rule
 * chosen by rodz_k ("D", "B" or "C"). Each branch binds t[0] as the query id, reads the first row
 * into TAdres, and prints t[1], t[2] and four address fields. Rows failing the branch's test use
 * layout "p04" and always print; other rows use "p01" and print only when blad is false.
 */
using System.Linq;
using e=QualaTro.Algor;

namespace QualaTro.Report.H1.HrKontrola
{
	public partial class ADRESKONTROL:e.ReportBase
	{
		public void A01()
		{
			if(rodz_k=="D")
			{
				// The address joins street, house number and, for a flat, "/" plus the flat's
				// leading digits, so street Polna, house 5, flat 3b gives "Polna 5/3".
				s4=@"
            	select
            			coalesce(ad.ulica,'')||' '||ad.nr_domu||case when coalesce(ad.nr_lokalu,'')= '' then ' ' else '/'||substring(ad.nr_lokalu::text from '^[0-9]*') end as adres,
            			ad.kod_pocztowy,
            			ad.poczta,
            			coalesce(ad.miejscowosc,''),
            			ad.id_ka_urzedy_skarb
            	from ka_adresy ad
            	where ad.id_ka_perso=:_id and ad.rodzaj='2'
            	order by ad.id_ka_perso,ad.d_od DESC limit 1";
				SqlSetCommand(s4);
				SqlAddParameter("_id",t[0]);
				SqlOpenQuery(4);
				TAdres=ReadSelect(4);
				// No row gives seven blanks, so TAdres indexing still works and the row falls to
				// the "p04" case.
				if(!IsSelect){TAdres=Tabl("","","","","","","");}
				// Branch D tests column 4 (id_ka_urzedy_skarb), not the address text.
				if(IsEmpty(TAdres[4]))
				{
					// lp counts printed rows and numbers them on the report.
					lp=lp+1;
					LineMin(3,"p01");
					DruY("p04",lp,t[1],t[2],TAdres[0],TAdres[1],TAdres[2],TAdres[3]);
					LineMove(-1,"p01");
					DruP(
						"p02","","","","","","","");
				}
				else
				{	
					// blad suppresses normal rows only, not "p04" rows.
					if(!blad)
					{
						lp=lp+1;
						LineMin(3,"p01");
						DruY("p01",lp,t[1],t[2],TAdres[0],TAdres[1],TAdres[2],TAdres[3]);
						LineMove(-1,"p01");
						DruP(
							"p02","","","","","","","");
					}	
				}
			}

			// Clears the row read by branch D, so TAdres holds no address from it afterwards.
			TAdres=Tabl("","","","","","","");
			if(rodz_k=="B")
			{
				s4=@"
            	select
            			coalesce(ad.ulica,'')||' '||ad.nr_domu||case when coalesce(ad.nr_lokalu,'')= '' then ' ' else '/'||substring(ad.nr_lokalu::text from '^[0-9]*') end as adres,
            			ad.kod_pocztowy,
            			ad.poczta,
            			coalesce(ad.miejscowosc,''),
            			coalesce(ad.id_ka_urzedy_skarb,0)
            	from ka_adresy ad
            	where ad.id_ka_perso=:_id and ad.rodzaj='2'
            	order by ad.id_ka_perso,ad.d_od DESC limit 1";
				SqlSetCommand(s4);
				SqlAddParameter("_id",t[0]);
				SqlOpenQuery(4);
				TAdres=ReadSelect(4);
				if(!IsSelect){TAdres=Tabl("","","","","","","");}
				if(IsEmpty(TAdres[0]))
				{
					lp=lp+1;
					LineMin(3,"p01");
					DruY("p04",lp,t[1],t[2],TAdres[0],TAdres[1],TAdres[2],TAdres[3]);
					LineMove(-1,"p01");
					DruP(
						"p02","","","","","","","");			
				}
				else
				{	
					if(!blad)
					{
						lp=lp+1;
						LineMin(3,"p01");
						DruY("p01",lp,t[1],t[2],TAdres[0],TAdres[1],TAdres[2],TAdres[3]);
						LineMove(-1,"p01");
						DruP(
							"p02","","","","","","","");
					}	
				}
				TAdres=Tabl("","","","","","","");
			}
			if(rodz_k=="C")
			{
				// Branch C reads addresses of rodzaj '1' instead of '2'.
				s4=@"
            			select
            				coalesce(ad.ulica,'')||' '||ad.nr_domu||case when coalesce(ad.nr_lokalu,'')= '' then ' ' else '/'||substring(ad.nr_lokalu::text from '^[0-9]*') end as adres,
            				ad.kod_pocztowy,
            				ad.poczta,
            				coalesce(ad.miejscowosc,''),
            				ad.id_ka_urzedy_skarb
            			from ka_adresy ad
            			where ad.id_ka_perso=:_id and ad.rodzaj='1'
            			order by ad.id_ka_perso,ad.d_od DESC limit 1
            			";
				SqlSetCommand(s4);
				SqlAddParameter("_id",t[0]);
				SqlOpenQuery(4);
				TAdres=ReadSelect(4);
				if(!IsSelect){TAdres=Tabl("","","","","","","");}
				if(IsEmpty(TAdres[0]))
				{
					lp=lp+1;
					LineMin(3,"p01");
					DruY("p04",lp,t[1],t[2],TAdres[0],TAdres[1],TAdres[2],TAdres[3]);
					LineMove(-1,"p01");
					DruP(
						"p02","","","","","","","");
				}
				else
				{	
					if(!blad)
					{
						lp=lp+1;
						LineMin(3,"p01");
						DruY("p01",lp,t[1],t[2],TAdres[0],TAdres[1],TAdres[2],TAdres[3]);
						LineMove(-1,"p01");
						DruP(
							"p02","","","","","","","");
					}	
				}
			}
		}
	}
}
