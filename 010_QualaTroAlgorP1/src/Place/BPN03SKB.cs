/*
 * Copies pl_koszty rows from the previous month's pl_bpeditb record of the same id_ka_umowa into
 * the current record for year r and month m, then refreshes the grid.
 */
#pragma warning disable 1591


namespace QualaTro.Algor.P1.Place
{
	public class BPN03SKB : QualaTro.Algor.AlgorBase
	{

		public void A00()  
		{
			T=ReadFieldMaster("id_ka_umowa", "id");
			r=rokKal; m=mcKal;
			// PostgreSQL subtracts one month from the first day of r-m, so for m=1 it returns year
			// r-1 and month 12.
			s1 = " SELECT EXTRACT (YEAR FROM (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::int2,extract (month from (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::int2 ";
			SqlSetCommand(s1); SqlAddParameter("_r",r);SqlAddParameter("_m",m);SqlOpenQuery();RM=ReadSelect();
			// Finds the source by id_ka_umowa and the previous month, and skips any konto the
			// target already has for r and m, so running it again adds no duplicates. If there is
			// no previous-month record, nothing is inserted.
			s1 = @"
            		insert into pl_koszty (nrkosz,konto,procent, kwota,rok,mc,id_pl_bpeditb)
            			select nrkosz,konto,procent, kwota,:r1,:m1,:id 
                        from pl_koszty k 
                        where k.id_pl_bpeditb=(select id from pl_bpeditb where id_ka_umowa=:id_um and rok=:r2 and mc=:m2)
            			and not exists (select id from pl_koszty t where t.konto=k.konto and t.id_pl_bpeditb=:id and t.rok=:r1 and t.mc=:m1)
            	";
			SqlSetCommand(s1); SqlAddParameter("r1",r);SqlAddParameter("m1",m);SqlAddParameter("r2",RM[0]);SqlAddParameter("m2",RM[1]);SqlAddParameter("id",T[1]);SqlAddParameter("id_um",T[0]);SqlOpenDml();
			// Reloads PN03SK so the inserted rows appear.
			GridRefresh("PN03SK");
		}
	}
}
