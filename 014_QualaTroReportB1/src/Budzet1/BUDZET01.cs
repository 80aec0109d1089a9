/*
 * Builds a budget execution report for one calendar year, month and set of books, given by roka,
 * mca and ksiegia. It first reads the company header. Depending on b_analwyk and b_analplan, it
 * then loads detailed turnover rows tagged "S" and plan document rows tagged "P". Each of those
 * rows is linked to its budget plan line by year, books, version and the eight sub keys. Finally
 * it opens, in slot 0, an aggregate query whose grouping depth of one to five sub keys comes from
 * cnn, and the optional WarSelekt filter is spliced into each query's WHERE clause.
 */
using System;
using System.Linq;

using QualaTro.Algor;


namespace QualaTro.Report.B1.Budzet1
{
                  public partial class BUDZET01 : ReportBase
    {

                /// <summary>
                /// Slot 0 is read into TFirma here and reused by the aggregate query at the end, so
                /// the header read has to stay first.
                /// </summary>
                public void A90()
        {
            // The company header row, with names, address, tax number and period, is read from
            // slot 0 into TFirma.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma "); SqlOpenQuery(0);TFirma=ReadSelect(0);
                // Runs modulf1.nazwa_konta_temp_drop before the aggregate query below calls
                // modulf1.nazwa_konta_temp for sub key names.
                SqlSetCommand("select modulf1.nazwa_konta_temp_drop()"); SqlOpenDml();            
	// Selects executed turnovers for exactly the given year, month and books. The ks_planzsz join
	// compares sub1 to sub8 after coalescing nulls to empty strings, so a null key on both sides
	// still matches, and unmatched rows keep a null id_planzsz. The account column shows bank
	// code, statement number and item position when a bank dictionary entry is found, and
	// otherwise the row's own account. The counterparty text comes from a person or a contractor
	// depending on zlepr.
	s1=@"
                                SELECT /*( select id from ks_planzsz
                                         where (rok,ksiegi,wersja)=(o.rok,o.ksiegi,o.wersja) and array[coalesce(sub1,''),coalesce(sub2,''),coalesce(sub3,''),coalesce(sub4,''),coalesce(sub5,''),coalesce(sub6,''),coalesce(sub7,''),coalesce(sub8,'')]=array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]
                                       ) */
            					   zsz.id as id_planzsz,
                                       o.id,
                                       o.sd,o.ndowo,o.lporz,to_char(o.d_dowodu,'yyyy-MM-dd'),o.nr_dowodu,
                                       case when s.id is null then o.konto else s.kods||' . '||b.nr_rap||' . '||p.pozrap end as konto,
                                       o.kwota,p.sub4,o.opis,
                                       case
                                           when p.zlepr='P' then coalesce(per.nazwisko,'')||'  '||coalesce(per.imie,'')||'  '||coalesce(per.nr_pridep,'')
                                           else coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'')||' '||coalesce(kon.miejsce,'')||'  '||coalesce(kon.nip,'')||' '||coalesce(kon.nr_kontr,'')
                                       end as opis_kon
                                FROM ks_planobroty o
                                left join ks_bank_poz p on p.id=o.id_ks_bank_poz
                                left join kontr_perso     k on k.id=p.id_kontr_perso
                                left join kontr    kon on p.zlepr='K' and k.id_kontr=kon.id
                                left join ka_perso per on p.zlepr='P' and k.id_perso=per.id
                                left join ks_bank b on b.id=p.id_ks_bank
                                left join sl_bank s on s.id=b.id_sl_bank
            				 left join ks_planzsz zsz on (zsz.rok,zsz.ksiegi,zsz.wersja)=(o.rok,o.ksiegi,o.wersja)
            				and coalesce(zsz.sub1,'')=coalesce(o.sub1,'')
            				and coalesce(zsz.sub2,'')=coalesce(o.sub2,'')
            				and coalesce(zsz.sub3,'')=coalesce(o.sub3,'')
            				and coalesce(zsz.sub4,'')=coalesce(o.sub4,'')
            				and coalesce(zsz.sub5,'')=coalesce(o.sub5,'')
            				and coalesce(zsz.sub6,'')=coalesce(o.sub6,'')
            				and coalesce(zsz.sub7,'')=coalesce(o.sub7,'')
            				and coalesce(zsz.sub8,'')=coalesce(o.sub8,'')
                                WHERE (o.rok_kal,o.mc_kal,o.ksiegi)=( :arok::smallint, :amc::smallint, :aksiegi::smallint)
                                ORDER BY id_planzsz,o.d_dowodu,o.ndowo
                                 ";
	// A non-empty WarSelekt is inserted right after WHERE and joined with AND, so it narrows the
	// period filter rather than replacing it; an empty one leaves the query as is.
	s1=WarSelekt!=""?Replace(s1,"WHERE","WHERE "+WarSelekt+" AND "):s1;
    SqlSetCommand(s1);
                SqlAddParameter("arok",roka);
                SqlAddParameter("amc",mca);
                SqlAddParameter("aksiegi",ksiegia);
            
            // The command and parameters are set in every case, but the query only runs and loads
            // under tag "S" when b_analwyk is true.
            if (b_analwyk) { SqlOpenQuery(1);DTVSqlLoad(1,"S");}

            // Selects plan document items for the year from month 1 up to and including the given
            // month, so amc 3 takes months 1 to 3. Unlike the turnover query, it binds no books
            // parameter, and the subject code comes from sl_sd.
            s1=@"
                                SELECT /*( select id from ks_planzsz
                                        where (rok,wersja)=(o.rok,o.wersja) and array[coalesce(sub1,''),coalesce(sub2,''),coalesce(sub3,''),coalesce(sub4,''),coalesce(sub5,''),coalesce(sub6,''),coalesce(sub7,''),coalesce(sub8,'')]=array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]
                                       )*/
            					   zsz.id	 as id_planzsz,
                                       o.id,
                                       sd.sd,o.ndowo,
                                       o.lporz,to_char(o.d_dowodu,'yyyy-MM-dd'),o.nr_dowodu,
                                       o.kw_plan0,' mc  '||mc_kal::text,o.typoper,
                                       o.opis,''
                                from ks_plandow_poz o
                                left join sl_sd sd on sd.id=o.id_sl_sd
                               	 left join ks_planzsz zsz on (zsz.rok,zsz.ksiegi,zsz.wersja)=(o.rok,o.ksiegi,o.wersja)
            				and coalesce(zsz.sub1,'')=coalesce(o.sub1,'')
            				and coalesce(zsz.sub2,'')=coalesce(o.sub2,'')
            				and coalesce(zsz.sub3,'')=coalesce(o.sub3,'')
            				and coalesce(zsz.sub4,'')=coalesce(o.sub4,'')
            				and coalesce(zsz.sub5,'')=coalesce(o.sub5,'')
            				and coalesce(zsz.sub6,'')=coalesce(o.sub6,'')
            				and coalesce(zsz.sub7,'')=coalesce(o.sub7,'')
            				and coalesce(zsz.sub8,'')=coalesce(o.sub8,'')
                                WHERE o.rok_kal=:arok::smallint and o.mc_kal<=:amc::smallint
                                ORDER BY id_planzsz,o.d_dowodu,o.ndowo
                                ";
	s1=WarSelekt!=""?Replace(s1,"WHERE","WHERE "+WarSelekt+" AND "):s1;
    SqlSetCommand(s1);
                SqlAddParameter("arok",roka);
                SqlAddParameter("amc",mca);
            // Runs and loads under tag "P" only when b_analplan is true. The trailing empty string
            // keeps the twelve-column shape of the turnover query.
            if (b_analplan) { SqlOpenQuery(1);DTVSqlLoad(1,"P");}

	// Sums the eight amount columns returned by budzet.sel_planzsz and collects plan line ids as
	// text through budzet.array_add. sely and suby are textual placeholders filled in below. Rows
	// with a null sub1 are excluded, and groups whose four p0 and w0 sums are all zero are
	// dropped.
	s1=@"
            select
                    sum(m_kw_p0) as m_kw_p0, sum(m_kw_p1) as m_kw_p1, sum(m_kw_w0) as m_kw_w0, sum(m_kw_w1) as m_kw_w1,
                    sum(n_kw_p0) as n_kw_p0, sum(n_kw_p1) as n_kw_p1, sum(n_kw_w0) as n_kw_w0, sum(n_kw_w1) as n_kw_w1,
                    budzet.array_add( Array[id_ks_planzsz])::text as a_id_ks_planzsz,
                    sely
                    suby
            from (
                   select * from budzet.sel_planzsz( :arok::smallint, :amc::smallint, :aksiegi::smallint, :wersja::character varying,:wb::character varying,:_grupuj_parag::boolean)
                                 x( rok smallint,ksiegi smallint,wersja integer,id_ks_planzsz bigint,
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p1 numeric, m_kw_w0 numeric, m_kw_w1 numeric,
                                    n_kw_p0 numeric, n_kw_p1 numeric, n_kw_w0 numeric, n_kw_w1 numeric )
                  ) x
            WHERE sub1 is not null
            group by rok,ksiegi,suby
            having sum(m_kw_p0)<>0 or  sum(m_kw_w0)<>0 or  sum(n_kw_p0)<>0 or  sum(n_kw_w0)<>0
            order by suby
            	";
			// From here on, WarSelekt holds "true" when no filter was given, and it is later bound
			// as the wersja parameter.
			if (IsEmpty(WarSelekt)) WarSelekt="true";

			// cnn sets the grouping depth. Values below 1 and above 5 both fall back to 1, so "7"
			// gives a depth of one key, not five.
			nn=ToInt(cnn);
			if (nn < 1) nn = 1;
			if (nn > 5) nn = 1;

			hely=""; kony=""; suby=""; sely="";

			// Each level i from 1 to nn appends one code column and one name column to sely, with
			// n0 = 9 - i mapping level 1 to case 8 down to case 4 for level 5. With nn = 3, the
			// select gets the codes sub1, sub1-sub2 and sub1-sub2-sub3 together with their names.
			for( int i=1;i<=nn; i++)
			{
				n0=9-i;
				switch((int)n0)
				{
				// Names are looked up by prefixing '990' to the concatenated keys. Only the first
				// level names its column naz1, and every fragment ends in a comma so that suby can
				// follow directly.
				case 8: selx="sub1||'    ', modulf1.nazwa_konta_temp('990'||sub1,rok,ksiegi) as naz1,";break;
				case 7: selx="sub1||'-'||sub2||'        ', modulf1.nazwa_konta_temp('990'||sub1||sub2,rok,ksiegi),";break;
				case 6: selx="sub1||'-'||sub2||'-'||sub3||'        ', modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3,rok,ksiegi),";break;
				case 5: selx="sub1||'-'||sub2||'-'||sub3||'-'||sub4||'        ', modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4,rok,ksiegi),";break;
				case 4: selx="sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'        ', modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5,rok,ksiegi),";break;
				case 3: selx="sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6, modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5||sub6,rok,ksiegi),";break;
				case 2: selx="sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7, modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7,rok,ksiegi),";break;
				case 1: selx="sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7||'-'||sub8, modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7||sub8,rok,ksiegi),";break;
                default: selx="sub1||'    ',modulf1.nazwa_konta_temp('990'||sub1,rok,ksiegi) as naz1,"; break;
				}
				sely=sely+selx;


				}
				// n0 = 9 - nn picks the grouping columns for the deepest level, plus the key label
				// kony and the legend hely, so nn 2 gives "sub1,sub2 " and "RD-Par$".
				n0=9-nn;
				switch((int)n0)
				{
				case 8: suby="sub1 ";kony="RD";hely="RD = Rodzaj działalności "; break;
				case 7: suby="sub1,sub2 ";kony="RD-Par$";hely="RD = Rodzaj działalności   Par$ = Paragraf wydatków "; break;
				case 6: suby="sub1,sub2,sub3 ";kony="RD-Par$-IN";hely="RD = Rodzaj działalności   Par$ = Paragraf wydatków   IN = Inspektorat "; break;
				case 5: suby="sub1,sub2,sub3,sub4 ";kony="RD-Par$-IN-OB";hely="RD = Rodzaj działalności   Par$ = Paragraf wydatków   IN = Inspektorat  OB = Obiekt księgowy "; break;
				case 4: suby="sub1,sub2,sub3,sub4,sub5 ";kony="RD-Par$-IN-OB-GTem";hely="RD = Rodzaj działalności   Par$ = Paragraf wydatków   IN = Inspektorat  OB = Obiekt księgowy   GTem = Temat "; break;
				case 3: suby="sub1,sub2,sub3,sub4,sub5,sub6 "; break;
				case 2: suby="sub1,sub2,sub3,sub4,sub5,sub6,sub7 "; break;
				case 1: suby="sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 "; break;
				default: suby="sub1,"; break;
				}


	// sely goes into the select list, while suby fills the select tail, GROUP BY and ORDER BY, so
	// the grouping keys are both output and sort order.
	s1=Replace(s1,"sely",sely);


	s1=Replace(s1,"suby",suby);
			// An empty wersja defaults to "1" and is passed as wb.
			wb=IsEmpty(wersja)?"1":wersja;
        SqlSetCommand(s1);
				SqlAddParameter("arok",roka);
				SqlAddParameter("amc",mca);
				// wersja is bound to WarSelekt, and wb is bound to the version from the line
				// above.
				SqlAddParameter("aksiegi",ksiegia);SqlAddParameter("wersja",WarSelekt);SqlAddParameter("wb",wb);SqlAddParameter("_grupuj_parag",grupuj_parag);

			// The aggregate result opens in slot 0, where the header query was read into TFirma at
			// the start.
			SqlOpenQuery(0);

		}
    }
}
