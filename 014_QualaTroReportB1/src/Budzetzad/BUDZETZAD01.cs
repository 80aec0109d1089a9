/*
 * Builds and runs the SQL for one budget report in three steps, each using the shared string s1
 * and the same SqlSetCommand, SqlAddParameter and SqlOpenQuery sequence. Two detail queries take
 * executed turnover for one calendar month and plan document items accumulated up to that month.
 * Each is matched to a ks_planzsz plan row by year, books, version and the eight sub keys. They
 * are opened on slot 1 and loaded with DTVSqlLoad under "S" or "P" only when b_analwyk or
 * b_analplan is set. A summary query then groups budzet.sel_planzsz by a prefix of the sub8 code
 * whose depth comes from cnn, and it is opened last on slot 0.
 */
using System;
using System.Linq;
using QualaTro.Algor;
using QualaTro.Report.B1;

namespace QualaTro.Report.B1.Budzetzad {
	public partial class BUDZETZAD01 : ReportBase {
		/// <summary>
		/// Reads roka, mca, ksiegia, cnn, WarSelekt, b_analwyk and b_analplan, and overwrites s1,
		/// nn, n0, selx, sely, suby, kony and hely; an empty WarSelekt is left as "true"
		/// afterwards.
		/// </summary>
		public void A90() {
			// Executed turnover from ks_planobroty for exactly the given calendar year, month and
			// books. The ks_planzsz join compares each sub key with nulls turned into '', so a
			// null on both sides still matches. The account is bank code, report number and
			// position when a bank dictionary row exists, else o.konto. The counterparty is built
			// from person fields when zlepr is 'P' and from contractor fields otherwise.
			s1="\r\n                                SELECT /*( select id from ks_planzsz\r\n                                         where (rok,ksiegi,wersja)=(o.rok,o.ksiegi,o.wersja) and array[coalesce(sub1,''),coalesce(sub2,''),coalesce(sub3,''),coalesce(sub4,''),coalesce(sub5,''),coalesce(sub6,''),coalesce(sub7,''),coalesce(sub8,'')]=array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]\r\n                                       ) */\r\n            \t\t\t\t\t   zsz.id as id_planzsz,\r\n                                       o.id,\r\n                                       o.sd,o.ndowo,o.lporz,to_char(o.d_dowodu,'yyyy-MM-dd'),o.nr_dowodu,\r\n                                       case when s.id is null then o.konto else s.kods||' . '||b.nr_rap||' . '||p.pozrap end as konto,\r\n                                       o.kwota,p.sub4,o.opis,\r\n                                       case\r\n                                           when p.zlepr='P' then coalesce(per.nazwisko,'')||'  '||coalesce(per.imie,'')||'  '||coalesce(per.nr_pridep,'')\r\n                                           else coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'')||' '||coalesce(kon.miejsce,'')||'  '||coalesce(kon.nip,'')||' '||coalesce(kon.nr_kontr,'')\r\n                                       end as opis_kon\r\n                                FROM ks_planobroty o\r\n                                left join ks_bank_poz p on p.id=o.id_ks_bank_poz\r\n                                left join kontr_perso     k on k.id=p.id_kontr_perso\r\n                                left join kontr    kon on p.zlepr='K' and k.id_kontr=kon.id\r\n                                left join ka_perso per on p.zlepr='P' and k.id_perso=per.id\r\n                                left join ks_bank b on b.id=p.id_ks_bank\r\n                                left join sl_bank s on s.id=b.id_sl_bank\r\n            \t\t\t\tleft join ks_planzsz zsz on (zsz.rok,zsz.ksiegi,zsz.wersja)=(o.rok,o.ksiegi,o.wersja)\r\n            \t\t\t\t /*and\tarray[coalesce(zsz.sub1,''),coalesce(zsz.sub2,''),coalesce(zsz.sub3,''),coalesce(zsz.sub4,''),coalesce(zsz.sub5,''),coalesce(zsz.sub6,''),coalesce(zsz.sub7,''),coalesce(zsz.sub8,'')]\r\n            \t\t\t\t=array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]*/\r\n            \t\t\t\tand coalesce(zsz.sub1,'')=coalesce(o.sub1,'')\r\n            \t\t\t\tand coalesce(zsz.sub2,'')=coalesce(o.sub2,'')\r\n            \t\t\t\tand coalesce(zsz.sub3,'')=coalesce(o.sub3,'')\r\n            \t\t\t\tand coalesce(zsz.sub4,'')=coalesce(o.sub4,'')\r\n            \t\t\t\tand coalesce(zsz.sub5,'')=coalesce(o.sub5,'')\r\n            \t\t\t\tand coalesce(zsz.sub6,'')=coalesce(o.sub6,'')\r\n            \t\t\t\tand coalesce(zsz.sub7,'')=coalesce(o.sub7,'')\r\n            \t\t\t\tand coalesce(zsz.sub8,'')=coalesce(o.sub8,'')\r\n                                WHERE (o.rok_kal,o.mc_kal,o.ksiegi)=( :arok::smallint, :amc::smallint, :aksiegi::smallint)\r\n                                ORDER BY id_planzsz,o.d_dowodu,o.ndowo\r\n                                 ";
			// A non-empty WarSelekt is inserted right after WHERE, so it must be a boolean SQL
			// expression. For example, o.sub1='01' gives WHERE o.sub1='01' AND
			// (o.rok_kal,o.mc_kal,o.ksiegi)=..., and a condition using OR needs its own
			// parentheses because AND binds tighter.
			if (WarSelekt!="") { s1=Replace(s1,"WHERE","WHERE"+" "+WarSelekt+" AND "); }		
			SqlSetCommand(s1);
			SqlAddParameter("arok",roka);
			SqlAddParameter("amc",mca);
			SqlAddParameter("aksiegi",ksiegia);
			// The command and parameters are set either way; only running the query and loading
			// its rows under "S" depend on b_analwyk.
			if (b_analwyk) {
				SqlOpenQuery(1);
				DTVSqlLoad(1,"S",0,1);
			}
			// Plan items from ks_plandow_poz for the year with mc_kal up to and including the
			// chosen month, so month 3 takes months 1 to 3. The WHERE has no books filter, so no
			// aksiegi parameter is bound, although the plan join still matches on ksiegi. The
			// month is shown as text such as ' mc  3'.
			s1="\r\n                                SELECT\r\n            \t\t\t\t\t\t/*( select id from ks_planzsz\r\n                                        where (rok,wersja)=(o.rok,o.wersja) and array[coalesce(sub1,''),coalesce(sub2,''),coalesce(sub3,''),coalesce(sub4,''),coalesce(sub5,''),coalesce(sub6,''),coalesce(sub7,''),coalesce(sub8,'')]=array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]\r\n                                       ) */\r\n            \t\t\t\t\t   zsz.id as id_planzsz,\r\n                                       o.id,\r\n                                       sd.sd,o.ndowo,\r\n                                       o.lporz,to_char(o.d_dowodu,'yyyy-MM-dd'),o.nr_dowodu,\r\n                                       o.kw_plan0,' mc  '||mc_kal::text,o.typoper,\r\n                                       o.opis,''\r\n                                from ks_plandow_poz o\r\n                                left join sl_sd sd on sd.id=o.id_sl_sd\r\n                                left join ks_planzsz zsz on (zsz.rok,zsz.ksiegi,zsz.wersja)=(o.rok,o.ksiegi,o.wersja) and\r\n            \t\t\t\t array[coalesce(zsz.sub1,''),coalesce(zsz.sub2,''),coalesce(zsz.sub3,''),coalesce(zsz.sub4,''),coalesce(zsz.sub5,''),coalesce(zsz.sub6,''),coalesce(zsz.sub7,''),coalesce(zsz.sub8,'')]\r\n            \t\t\t\t =array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]\r\n                                WHERE o.rok_kal=:arok::smallint and o.mc_kal<=:amc::smallint\r\n                                ORDER BY id_planzsz,o.d_dowodu,o.ndowo\r\n                                ";
			if (WarSelekt!="") { s1=Replace(s1,"WHERE","WHERE"+" "+WarSelekt+" AND "); }				
			SqlSetCommand(s1);
			SqlAddParameter("arok",roka);
			SqlAddParameter("amc",mca);
			// Uses the same slot 1 as the turnover detail, loaded under "P" only when b_analplan
			// is set.
			if (b_analplan) {
			    SqlOpenQuery(1);
			    DTVSqlLoad(1,"P",0,1);
			}
			// The words sely and suby are placeholders replaced below. sely becomes code-and-name
			// column pairs, and suby becomes the grouping expressions, which also end the select
			// list and drive group by and order by. Inner sub3 and sub4 nulls become two spaces
			// because PostgreSQL concatenation with a null yields null and would blank the whole
			// code. Rows without sub8 are dropped, and a group is kept only if one of the four
			// base sums is non-zero.
			s1="\r\n            select\r\n                    sum(m_kw_p0) as m_kw_p0, sum(m_kw_p1) as m_kw_p1, sum(m_kw_w0) as m_kw_w0, sum(m_kw_w1) as m_kw_w1,\r\n                    sum(n_kw_p0) as n_kw_p0, sum(n_kw_p1) as n_kw_p1, sum(n_kw_w0) as n_kw_w0, sum(n_kw_w1) as n_kw_w1,\r\n                    budzet.array_add( Array[id_ks_planzsz])::text as a_id_ks_planzsz,\r\n                    sely\r\n                    suby\r\n            from (\r\n                   select  rok,ksiegi,wersja,id_ks_planzsz,\r\n                           sub1, sub2, coalesce(sub3,'  ') as sub3, coalesce(sub4,'  ') as sub4, sub5, sub6, sub7, sub8,\r\n                                    m_kw_p0, m_kw_p1, m_kw_w0, m_kw_w1,\r\n                                    n_kw_p0, n_kw_p1, n_kw_w0, n_kw_w1\r\n                                 from budzet.sel_planzsz( :arok::smallint, :amc::smallint, :aksiegi::smallint, :wersja::character varying)\r\n                                 x( rok smallint,ksiegi smallint,wersja integer,id_ks_planzsz bigint,\r\n                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,\r\n                                    m_kw_p0 numeric, m_kw_p1 numeric, m_kw_w0 numeric, m_kw_w1 numeric,\r\n                                    n_kw_p0 numeric, n_kw_p1 numeric, n_kw_w0 numeric, n_kw_w1 numeric )\r\n                  ) x\r\n            WHERE sub8 is not null and sub8<>''\r\n            group by rok,ksiegi,suby\r\n            having sum(m_kw_p0)<>0 or  sum(m_kw_w0)<>0 or  sum(n_kw_p0)<>0 or  sum(n_kw_w0)<>0\r\n            order by suby\r\n            \t";
			// This runs after both detail queries have used WarSelekt, and the resulting text,
			// possibly "true", is what is bound to :wersja for budzet.sel_planzsz.
			if (IsEmpty(WarSelekt)) { WarSelekt="true"; }			
			// cnn sets the code depth; values below 1 and values above 6 both become 1, the
			// coarsest level.
			nn=ToInt(cnn);
			if (nn<1) { nn=1; }
			if (nn>6) { nn=1; }
			hely="";kony="";suby="";sely="";
			int n=1;
			// Adds one column pair per level, coarsest first: n=1 maps to case 8, n=2 to case 7,
			// down to n=6 to case 3. For nn=2, sely holds the XX code with its name and then XX-Y
			// with its name. Names come from modulf1.nazwa_konta_temp keyed by 'Z' plus the code
			// characters. Each pair ends in a comma because suby follows in the select list.
			while (n<=nn) {
				n0=9-n;
				switch ((int)n0) {
				    case 8: selx="substring(sub8,1,2)||'    ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2),rok,ksiegi) as naz1,"; break;
				    case 7: selx="substring(sub8,1,2)||'-'||substring(sub8,3,1)||'        ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1),rok,ksiegi),"; break;
				    case 6: selx="substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'        ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1),rok,ksiegi),"; break;
				    case 5: selx="substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'        ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2),rok,ksiegi),"; break;
				    case 4: selx="substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'-'||sub3||'        ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2)||sub3,rok,ksiegi),"; break;
				    case 3: selx="substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'-'||sub3||'-'||sub4||'   ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2)||sub3||sub4,rok,ksiegi),"; break;				    
				    case 2: selx="sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7, modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7,rok,ksiegi),"; break;
				    case 1: selx="sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7||'-'||sub8, modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7||sub8,rok,ksiegi),"; break;
				    default: selx="substring(sub8,1,2)||'    ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2),rok,ksiegi) as naz1,"; break;
				}
				sely=sely+selx;
				n++;
			}
			// The same depth picks the grouping. nn=1 reaches case 8 and groups by the first two
			// characters of sub8, while nn=6 reaches case 3 and adds sub3 and sub4. kony receives
			// the matching code pattern, and hely its legend text.
			n0=9-nn;
			switch ((int)n0) {
				case 8: suby="substring(sub8,1,2) ";kony="XX";hely="XX = Funkcja "; break;
				case 7: suby="substring(sub8,1,2),substring(sub8,3,1) ";kony="XX-Y";hely="XX = Funkcja   Y = Zadanie"; break;
				case 6: suby="substring(sub8,1,2),substring(sub8,3,1),substring(sub8,4,1) ";kony="XX-Y-Z";hely="XX = Funkcja   Y = Zadanie   Z = Podzadanie "; break;
				case 5: suby="substring(sub8,1,2),substring(sub8,3,1),substring(sub8,4,1),substring(sub8,5,2) ";kony="XX-Y-Z-WW";hely="XX = Funkcja   Y = Zadanie   Z = Podzadanie    WW = Działanie "; break;
				case 4: suby="substring(sub8,1,2),substring(sub8,3,1),substring(sub8,4,1),substring(sub8,5,2),sub3 ";kony="XX-Y-Z-WW-IN";hely="XX = Funkcja   Y = Zadanie   Z = Podzadanie    WW = Działanie  IN = inspektorat"; break;
				case 3: suby="substring(sub8,1,2),substring(sub8,3,1),substring(sub8,4,1),substring(sub8,5,2),sub3,sub4 ";kony="XX-Y-Z-WW-IN-OB";hely="XX = Funkcja   Y = Zadanie   Z = Podzadanie   WW = Działanie   IN = inspektorat  OB = obiekt"; break;
				case 2: suby="sub1,sub2,sub3,sub4,sub5,sub6,sub7 "; break;
				case 1: suby="sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 "; break;
				default: suby="substring(sub8,1,2) ";kony="XX";hely="XX = Funkcja"; break;
			}
			// Both placeholders must be replaced before SqlSetCommand. sely is replaced first, and
			// neither inserted text contains the other placeholder word.
			s1=Replace(s1,"sely",sely);
			s1=Replace(s1,"suby",suby);
			SqlSetCommand(s1);
			SqlAddParameter("arok",roka);
			SqlAddParameter("amc",mca);
			SqlAddParameter("aksiegi",ksiegia);
			SqlAddParameter("wersja",WarSelekt);
			// The summary is opened on slot 0, apart from slot 1 used by the detail loads.
			SqlOpenQuery(0);
		}
	}
}
