/*
 * Loads the data for a budget-plan report. A90 first reads the company header row. Depending on
 * b_analwyk and b_analplan, it then loads executed turnover lines and plan document lines through
 * slot 1. Finally it opens a grouped summary query on slot 0, whose grouping depth is taken from
 * cnn. A non-empty WarSelekt filter is spliced into both detail queries and bound as a parameter
 * of the summary query. The shared fields roka, mca, ksiegia, wersja and grupuj_parag supply the
 * query parameters; each command's text and parameters are set before it is opened.
 */
namespace QualaTro.Report.B1.Budzetzad
{
	public partial class BUDZETZAD02 : QualaTro.Algor.ReportBase
	{

		public void A90()
		{
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
			SqlOpenQuery(0);
			// The header row is kept in TFirma here because slot 0 is opened again for the summary
			// query at the end of A90.
			TFirma = (object[])ReadSelect(0);
			// Executed turnover entries for one calendar month and one set of books. Each entry is
			// matched to its ks_planzsz row by year, books, version and all eight sub segments,
			// with nulls compared as empty strings so that a null on both sides still matches.
			// konto is built from the bank code, statement number and item when an sl_bank row is
			// reached, and is the entry's own account otherwise. The counterparty text comes from
			// ka_perso when zlepr is 'P', and otherwise from the kontr fields, which collapse to
			// blanks when no row joins.
			s1 =
@"
                                SELECT /*( select id from ks_planzsz
                                         where (rok,ksiegi,wersja)=(o.rok,o.ksiegi,o.wersja) and array[coalesce(sub1,''),coalesce(sub2,''),coalesce(sub3,''),coalesce(sub4,''),coalesce(sub5,''),coalesce(sub6,''),coalesce(sub7,''),coalesce(sub8,'')]=array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]
                                       ) */
			            zsz.id	as id_planzsz,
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
			 left join ks_planzsz zsz on (zsz.rok,zsz.ksiegi,zsz.wersja)=(o.rok,o.ksiegi,o.wersja) and
			 array[coalesce(zsz.sub1,''),coalesce(zsz.sub2,''),coalesce(zsz.sub3,''),coalesce(zsz.sub4,''),coalesce(zsz.sub5,''),coalesce(zsz.sub6,''),coalesce(zsz.sub7,''),coalesce(zsz.sub8,'')]
			 =array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]
            /* adam dodanie mozliwosci selekcji */
            left join sl_temat            st on (st.inspektorat,st.temat_nr,st.rok)=(o.sub3,o.sub5,o.rok)
            left join firma_slownik     sg_g on sg_g.kods='BTGRUPA'
            left join firma_slownik_poz sp_g on sp_g.kods=st.grupa and sp_g.id_firma_slownik=sg_g.id
            left join firma_slownik     sg_k on sg_k.kods='BTRODZK'
            left join firma_slownik_poz sp_k on sp_k.kods=st.rodzk and sp_k.id_firma_slownik=sg_k.id
            left join firma_slownik     sg_f on sg_f.kods='BTRODZF'
            left join firma_slownik_poz sp_f on sp_f.kods=st.rodzf and sp_f.id_firma_slownik=sg_f.id
            left join firma_slownik     sg_o on sg_o.kods='BOBIEKTY'
            left join firma_slownik_poz sp_o on sp_o.kods=st.obiekt_nazwa and sp_o.id_firma_slownik=sg_o.id
            left join firma_slownik     sg_i on sg_i.kods='BTINSPEKT'
            left join firma_slownik_poz sp_i on sp_i.kods=st.inspektorat and sp_i.id_firma_slownik=sg_i.id
                                WHERE (o.rok_kal,o.mc_kal,o.ksiegi)=( :arok::smallint, :amc::smallint, :aksiegi::smallint)
                                ORDER BY id_planzsz,o.d_dowodu,o.ndowo
                                 ";
			// A non-empty WarSelekt is placed in front of the existing condition and joined with
			// AND. The sl_temat and dictionary joins above add no selected columns; they only
			// expose aliases such as st, sp_g or sp_i for that condition to use.
			if (WarSelekt != "") { s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND "); }
			SqlSetCommand(s1);
			SqlAddParameter("arok", roka);
			SqlAddParameter("amc", mca);
			SqlAddParameter("aksiegi", ksiegia);
			// These rows are loaded only when b_analwyk is set; DTVSqlLoad reads them from slot 1
			// under the tag "S", while the plan lines below use "P".
			if (b_analwyk) { SqlOpenQuery(1); DTVSqlLoad(1, "S", 0, 1); }
			// Plan document positions for the calendar year in every month up to and including
			// amc, with no books filter. Like the turnover query it returns twelve columns,
			// starting with the same seven, and sorts by id_planzsz, date and document number.
			s1 =
@"
                                SELECT /*( select id from ks_planzsz
                                        where (rok,wersja)=(o.rok,o.wersja) and array[coalesce(sub1,''),coalesce(sub2,''),coalesce(sub3,''),coalesce(sub4,''),coalesce(sub5,''),coalesce(sub6,''),coalesce(sub7,''),coalesce(sub8,'')]=array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]
                                       ) */
			            zsz.id as id_planzsz,
                                       o.id,
                                       sd.sd,o.ndowo,
                                       o.lporz,to_char(o.d_dowodu,'yyyy-MM-dd'),o.nr_dowodu,
                                       o.kw_plan0,' mc  '||mc_kal::text,o.typoper,
                                       o.opis,''
                                from ks_plandow_poz o
                                left join sl_sd sd on sd.id=o.id_sl_sd
                                left join ks_planzsz zsz on (zsz.rok,zsz.ksiegi,zsz.wersja)=(o.rok,o.ksiegi,o.wersja) and
			 array[coalesce(zsz.sub1,''),coalesce(zsz.sub2,''),coalesce(zsz.sub3,''),coalesce(zsz.sub4,''),coalesce(zsz.sub5,''),coalesce(zsz.sub6,''),coalesce(zsz.sub7,''),coalesce(zsz.sub8,'')]
			 =array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]
            /* adam dodanie mozliwosci selekcji */
            left join sl_temat            st on (st.inspektorat,st.temat_nr,st.rok)=(o.sub3,o.sub5,o.rok)
            left join firma_slownik     sg_g on sg_g.kods='BTGRUPA'
            left join firma_slownik_poz sp_g on sp_g.kods=st.grupa and sp_g.id_firma_slownik=sg_g.id
            left join firma_slownik     sg_k on sg_k.kods='BTRODZK'
            left join firma_slownik_poz sp_k on sp_k.kods=st.rodzk and sp_k.id_firma_slownik=sg_k.id
            left join firma_slownik     sg_f on sg_f.kods='BTRODZF'
            left join firma_slownik_poz sp_f on sp_f.kods=st.rodzf and sp_f.id_firma_slownik=sg_f.id
            left join firma_slownik     sg_o on sg_o.kods='BOBIEKTY'
            left join firma_slownik_poz sp_o on sp_o.kods=st.obiekt_nazwa and sp_o.id_firma_slownik=sg_o.id
            left join firma_slownik     sg_i on sg_i.kods='BTINSPEKT'
            left join firma_slownik_poz sp_i on sp_i.kods=st.inspektorat and sp_i.id_firma_slownik=sg_i.id
                                WHERE o.rok_kal=:arok::smallint and o.mc_kal<=:amc::smallint
                                ORDER BY id_planzsz,o.d_dowodu,o.ndowo
                                ";
			// The same filter splicing as for the turnover query, so the dictionary aliases are
			// available here too.
			if (WarSelekt != "") { s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND "); }
			SqlSetCommand(s1);
			SqlAddParameter("arok", roka);
			SqlAddParameter("amc", mca);
			if (b_analplan) { SqlOpenQuery(1); DTVSqlLoad(1, "P", 0, 1); }
			// sely and suby are placeholders replaced as plain text below, so neither word may
			// appear anywhere else in this query. Amounts are summed per group and the matching
			// ks_planzsz ids are gathered by budzet.array_add into text. Rows where both sub8 and
			// sub2 are null are dropped, and HAVING drops groups whose four base sums (m/n, p0/w0)
			// are all zero.
			s1 =
@"
            select
                    sum(m_kw_p0) as m_kw_p0, sum(m_kw_p1) as m_kw_p1, sum(m_kw_w0) as m_kw_w0, sum(m_kw_w1) as m_kw_w1,
                    sum(n_kw_p0) as n_kw_p0, sum(n_kw_p1) as n_kw_p1, sum(n_kw_w0) as n_kw_w0, sum(n_kw_w1) as n_kw_w1,
                    budzet.array_add( Array[id_ks_planzsz])::text as a_id_ks_planzsz,
                    sely
                    suby
            from (
                   select * from budzet.sel_planzsz( :arok::smallint, :amc::smallint, :aksiegi::smallint, :wersja::character varying,:wb::character varying,:_grupuj_parag::boolean )
                                 x( rok smallint,ksiegi smallint,wersja integer,id_ks_planzsz bigint,
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p1 numeric, m_kw_w0 numeric, m_kw_w1 numeric,
                                    n_kw_p0 numeric, n_kw_p1 numeric, n_kw_w0 numeric, n_kw_w1 numeric )
                  ) x
            WHERE sub8 is not null or sub2 is not null
            group by x.rok,ksiegi,suby
            having sum(m_kw_p0)<>0 or  sum(m_kw_w0)<>0 or  sum(n_kw_p0)<>0 or  sum(n_kw_w0)<>0
            order by suby
            	";
			// An empty filter becomes the literal "true", and that text is what gets bound to
			// :wersja further down.
			if (IsEmpty(WarSelekt)) { WarSelekt = "true"; }
			// nn is the grouping depth; values below 1 and above 5 both fall back to 1, so nn
			// always ends up between 1 and 5.
			nn = ToInt(cnn); if (nn < 1) { nn = 1; }
			if (nn > 5) { nn = 1; }
			hely = "";
			kony = "";
			suby = "";
			sely = "";

			// Each pass appends one label and name pair to sely, from the coarsest level down. n0
			// runs from 8 to 9-nn, so nn=3 uses cases 8, 7 and 6 in that order. Each level reads
			// only columns that suby groups on at that depth, plus x.rok and ksiegi, which keeps
			// the expressions valid under GROUP BY.
			for (var n = 1; n <= (nn); n++)
			{
				n0 = (9 - n);
				switch ((int)n0)
				{
					case 8:
						// Top level: the paragraph code, with its name looked up under '996'
						// followed by sub2.
						selx = @"sub2||'    ', modulf1.nazwa_konta_temp('996'||sub2,x.rok,ksiegi) as naz1,";
						break;
					case 7:
						// Adds the first two characters of sub8, e.g. sub2='4210' and
						// sub8='750110' give the label '4210:75' followed by padding.
						selx = @"sub2||':'||substring(sub8,1,2)||'    ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2),x.rok,ksiegi) as naz1,";
						break;
					case 6:
						selx = @"sub2||':'||substring(sub8,1,2)||'-'||substring(sub8,3,1)||'        ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1),x.rok,ksiegi),";
						break;
					case 5:
						selx = @"sub2||':'||substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'        ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1),x.rok,ksiegi),";
						break;
					case 4:
						selx = @"sub2||':'||substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'        ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2),x.rok,ksiegi),";
						break;
					case 3:
						selx = @"sub2||':'||substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'-'||sub3||'        ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2)||sub3,x.rok,ksiegi),";
						break;
					case 2:
						selx = @"sub2||':'||substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'-'||sub3||'-'||sub4, modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2)||sub3||sub4,x.rok,ksiegi),";
						break;
					case 1:
						selx = @"sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7||'-'||sub8, modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7||sub8,x.rok,ksiegi),";
						break;
					default:
						selx = @"sub2||'    ', modulf1.nazwa_konta_temp('996'||sub2,rok,ksiegi) as naz1,";
						break;
				}
				// Every selx ends with a comma, which separates it from the suby columns that
				// follow sely in the select list.
				sely = sely + selx;
			}
			// suby sets the GROUP BY and ORDER BY columns for depth nn, and kony and hely hold a
			// key pattern and its legend for the same depth. For example, nn=3 groups on sub2 and
			// the first three characters of sub8, split 2+1, and gives kony "par$:XX-Y".
			n0 = (9 - nn);
			switch ((int)n0)
			{
				case 8:
					suby = "sub2 ";
					kony = "par$";
					hely = "$$$$ = Paragraf ";
					break;
				case 7:
					suby = "sub2,substring(sub8,1,2) ";
					kony = "par$:XX";
					hely = "par$ = Paragraf  XX = Funkcja ";
					break;
				case 6:
					suby = "sub2,substring(sub8,1,2),substring(sub8,3,1) ";
					kony = "par$:XX-Y";
					hely = "par$ = Paragraf  XX = Funkcja   Y = Zadanie";
					break;
				case 5:
					suby = "sub2,substring(sub8,1,2),substring(sub8,3,1),substring(sub8,4,1) ";
					kony = "par$:XX-Y-Z";
					hely = "par$ = Paragraf  XX = Funkcja   Y = Zadanie   Z = Podzadanie ";
					break;
				case 4:
					suby = "sub2,substring(sub8,1,2),substring(sub8,3,1),substring(sub8,4,1),substring(sub8,5,2) ";
					kony = "par$:XX-Y-Z-WW";
					hely = "par$ = Paragraf  XX = Funkcja   Y = Zadanie   Z = Podzadanie    WW = Działanie ";
					break;
				case 3:
					suby = "sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 ";
					break;
				case 2:
					suby = "sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 ";
					break;
				case 1:
					suby = "sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 ";
					break;
				default:
					suby = "sub2 ";
					kony = "par$";
					hely = "par$ = Paragraf";
					break;
			}
			// sely is replaced first; the label text it inserts contains neither placeholder, so
			// the second replacement hits only the three suby spots.
			s1 = Replace(s1, "sely", sely);
			s1 = Replace(s1, "suby", suby);
			// An empty wersja is sent as "1".
			wb = IsEmpty(wersja) ? "1" : wersja;
			SqlSetCommand(s1);
			SqlAddParameter("arok", roka);
			SqlAddParameter("amc", mca);
			SqlAddParameter("aksiegi", ksiegia);
			// WarSelekt, which is at least "true" here, is bound to :wersja, while the version
			// value goes to :wb.
			SqlAddParameter("wersja", WarSelekt);
			SqlAddParameter("wb", wb);
			SqlAddParameter("_grupuj_parag", grupuj_parag);
			// The summary stays open on slot 0 and takes the place of the company query, whose row
			// was already read into TFirma.
			SqlOpenQuery(0);
		}
	}
}
