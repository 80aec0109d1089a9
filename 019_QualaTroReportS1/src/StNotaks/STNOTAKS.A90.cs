/*
 * Gathers posting rows for the note from up to three st schema functions, picked by the sk, sd and
 * sp flags that A99 offers as check boxes, and loads them into the DTVIDSD view. The chosen texts
 * are joined with UNION. Each branch ends in its own WHERE true, so the user's WarSelekt can be
 * spliced into every branch before the whole set is ordered once. Parameters are bound by name
 * only after the text is final, and query slot 5 is then opened and read.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StNotaks
{
	public partial class STNOTAKS:ReportBase
	{

		public void A90()
		{
			s1 = @"
                      SELECT
                           id,        pozycja,   lporz,     opera,coalesce(konto,'') as konto,opis,   anal,    s_n_w,  kst,    nrinw,
                           gr,        typ,       an,        k_4,  pk5,  sklad,  id_sl_sd,sd,     numrm,  xkonto,
                           xprocent,  r_xprocent,r_xile_poz,rok,  mc,   rok_kal,mc_kal,  c_npola,c_wpola,typdow,
                           nr_dowodu, d_dowodu,  kwota,     sort, '1'::text as q,c_wpola[9], sub1
                      FROM dekretacja_st_k
                      WHERE (rok,mc)=(:a_rok,:a_mc)
                      UNION
                      SELECT
                           id,        pozycja,   lporz,     opera,konto,opis,   anal,    s_n_w,  kst,    nrinw,
                           gr,        typ,       an,        k_w,  k_u,  sklad,  id_sl_sd,sd,     numrm,  xkonto,
                           xprocent,  r_xprocent,r_xile_poz,rok,  mc,   rok_kal,mc_kal,  c_npola,c_wpola,typdow,
                           nr_dowodu, d_dowodu,  kwota,     sort, '2'::text as q,c_wpola[9], ''::text as sub1
                      FROM dekretacja_st_d
                      WHERE ( (extract(year from d_dowodu))::int2,(extract(month from d_dowodu))::int2 )=(:a_rok_kal,:a_mc_kal)
                      ORDER BY q,sort,konto
            	";

			// Branch for the k function, tagged q='1'. The plan-account join takes year _af
			// accounts in book 0 whose number starts the entry account, e.g. plan 011 matches
			// entry 011-01. poza_bil falls back to false when no plan account matches.
			string s11 = @" SELECT
                           x.id,        pozycja,   lporz,     opera,coalesce(x.konto,'') as konto,x.opis,   anal,    s_n_w,  kst,    nrinw,
                           gr,        typ,       an,        k_4,  pk5,  sklad,  id_sl_sd,sd,     numrm,  xkonto,
                           xprocent,  r_xprocent,r_xile_poz,x.rok,  mc,   rok_kal,mc_kal,  c_npola,c_wpola,typdow,
                           nr_dowodu, d_dowodu,  kwota,     sort, '1'::text as q,c_wpola[9]::bigint, sub1,coalesce(poza_bil,false)
                      FROM  st.dekretacja_st_k(:a_rok_kal::smallint, :a_mc_kal::smallint, :a_rok::smallint,:a_mc::smallint,:ksiegi::smallint,:_typam::varchar,:_nrinw::varchar)
                          x( id bigint, pozycja integer, lporz smallint, opera smallint, konto text, opis character varying,
            			   anal boolean, s_n_w character varying, kst character varying, nrinw character varying,
                             gr character varying, typ character varying,an character varying, k_4 character varying,
            			   pk5 character varying,  sklad text, id_sl_sd bigint, sd  character varying, numrm  character varying,
                             xkonto character varying, xprocent numeric, r_xprocent numeric, r_xile_poz numeric, rok smallint,
            			   mc smallint, rok_kal smallint, mc_kal smallint, c_npola text[], c_wpola text[], typdow  text,
                             nr_dowodu integer, d_dowodu date, kwota numeric, sort text,sub1 text  )
            	      left join ks_plan_kont pk on position(pk.konto in x.konto)=1 and pk.rok=:_af and pk.ksiegi=0
            		";


			// Branch for the d function, tagged q='2'. It has no sub1 or c_wpola[9] of its own, so
			// it returns fixed '' and 0 in those places. This keeps its column list equal to the
			// other branches, which UNION requires.
			string s22 = @"
                      SELECT
                           x.id,        pozycja,   lporz,     opera,coalesce(x.konto,'') as konto,x.opis,   anal,    s_n_w,  kst,    nrinw,
                           gr,        typ,       an,        k_w,  k_u,  sklad,  id_sl_sd,sd,     numrm,  xkonto,
                           xprocent,  r_xprocent,r_xile_poz,x.rok,  mc,   rok_kal,mc_kal,  c_npola,c_wpola,typdow,
                           nr_dowodu, d_dowodu,  kwota,     sort, '2'::text as q,0::bigint ,''::text as sub1,coalesce(poza_bil,false)
            	      from  st.dekretacja_st_d(:a_rok_kal::smallint, :a_mc_kal::smallint, :a_rok::smallint,:a_mc::smallint,:ksiegi::smallint,:_typam::varchar)
                          x( id bigint, pozycja bigint, lporz smallint, opera smallint, konto text, opis character varying,
            			   anal boolean, s_n_w character varying, kst character varying, nrinw character varying,
                             gr character varying, typ character varying,an character varying,k_w  character varying,
            			   k_u character varying,sklad text, id_sl_sd bigint, sd  character varying, numrm  character varying,
                             xkonto text, xprocent numeric, r_xprocent numeric, r_xile_poz numeric, rok integer,
            		      mc integer, rok_kal smallint, mc_kal smallint, c_npola text[], c_wpola text[], typdow  character varying,
                             nr_dowodu integer, d_dowodu date, kwota numeric, sort text )
            		 left join ks_plan_kont pk on position(pk.konto in x.konto)=1 and pk.rok=:_af and pk.ksiegi=0
             	";

			// Branch for the pd function. It is tagged q='1' like the k branch, so their rows sort
			// together ahead of the d rows.
			string sp1 = @"
            		SELECT
                           x.id,        pozycja,   lporz,     opera,coalesce(x.konto,'') as konto,x.opis,   anal,    s_n_w,  kst,    nrinw,
                           gr,        typ,       an,        k_4,  pk5,  sklad,  id_sl_sd,sd,     numrm,  xkonto,
                           xprocent,  r_xprocent,r_xile_poz,x.rok,  mc,   rok_kal,mc_kal,  c_npola,c_wpola,typdow,
                           nr_dowodu, d_dowodu,  kwota,     sort, '1'::text as q,0::bigint,''::text as sub1,coalesce(poza_bil,false)
                      FROM  st.dekretacja_st_pd(:a_rok_kal::smallint, :a_mc_kal::smallint, :a_rok::smallint,:a_mc::smallint,:ksiegi::smallint,:_typam::varchar,:_nrinw::varchar)
                          x( id bigint, pozycja integer, lporz smallint, opera smallint, konto text, opis character varying,
            			   anal boolean, s_n_w character varying, kst character varying, nrinw character varying,
                             gr character varying, typ character varying,an character varying, k_4 character varying,
            			   pk5 character varying,  sklad text, id_sl_sd bigint, sd  character varying, numrm  character varying,
                             xkonto character varying, xprocent numeric, r_xprocent numeric, r_xile_poz numeric, rok smallint,
            			   mc smallint, rok_kal smallint, mc_kal smallint, c_npola text[], c_wpola text[], typdow  text,
                             nr_dowodu integer, d_dowodu date, kwota numeric, sort text  )
            		left join ks_plan_kont pk on position(pk.konto in x.konto)=1 and pk.rok=:_af and pk.ksiegi=0
             	";

			// Seven cases cover every mix of flags. With none set, the last case falls back to the
			// k branch alone, the same as sk only. Every combination is sorted by q, then anal
			// descending so true comes first, then sort and konto. UNION also drops rows that
			// match in all columns.
			if(sk && sd && sp)
				s1=s11+" WHERE true "+ " UNION " + s22+" WHERE true "+" UNION "+sp1 +" WHERE true "+" ORDER BY q,anal desc,sort,konto ";
			else if(sk && sd)
				s1 = s11+" WHERE true "+ " UNION " + s22+" WHERE true " +"  ORDER BY q,anal desc,sort,konto ";
			else if(sk && sp)
				s1 = s11+" WHERE true "+ " UNION " + sp1 +" WHERE true " +"  ORDER BY q,anal desc,sort,konto ";
			else if(sd && sp)
				s1 = s22+" WHERE true "+ " UNION " + sp1 +" WHERE true " +"  ORDER BY q,anal desc,sort,konto ";
			else if(sd)
				s1 = s22+" WHERE true " +"  ORDER BY q,anal desc,sort,konto ";
			else if(sp)
				s1 = sp1 +" WHERE true " +"  ORDER BY q,anal desc,sort,konto ";
			else
				s1 = s11+" WHERE true " +"  ORDER BY q,anal desc,sort,konto ";

			// Replace changes every WHERE, so with sk and sd set and a filter of gr='1', each
			// branch becomes WHERE gr='1' AND true. The filter must therefore name columns visible
			// in each chosen branch.
			if (WarSelekt != "")
				s1 = s1.Replace("WHERE", "WHERE "+ WarSelekt + " AND ");
			SqlSetCommand(s1);

			// _nrinw reaches only the k and pd functions, and _af only the plan-account join.
			SqlAddParameter("a_rok", arok);
			SqlAddParameter("a_mc", amc);
			SqlAddParameter("a_rok_kal", rokKala);
			SqlAddParameter("a_mc_kal", mcKala);
			SqlAddParameter("_nrinw", nrinw);
			SqlAddParameter("_typam", typ);
			SqlAddParameter("_af", arok_f);

			// DTVSqlLoad reads the rows of the slot just opened, so both calls must use the same
			// slot number.
			SqlOpenQuery(5);
			DTVSqlLoad(5, "DTVIDSD");
		}
	}
}
