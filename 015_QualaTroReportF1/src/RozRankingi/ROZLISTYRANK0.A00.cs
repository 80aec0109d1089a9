/*
 * Builds a ranking report: it empties KS_LISTYRANK, sets column visibility and colours, runs the
 * algorithm and header, and resets totals. It then queries 'A' rows joined to 'B' rows by NIP. srt
 * picks the query order, and syntet picks the final SqlSorti argument.
 */
using QualaTro.Algor;
using QualaTro.Report.F1.RozRankingi;

namespace QualaTro.Report.F1.RozRankingi
{
	public partial class ROZLISTYRANK0 : ReportBase
	{
		public void A00()
		{
			ob = "";
			dl = "";
			SqlSetCommand("DELETE FROM KS_LISTYRANK", 0);
			SqlOpenDml();
			selekcja = true;
			// Column 11 is hidden only while odset is false; setting odset right after stops later
			// calls from repeating it.
			if (!odset) {
				ColumnHide(p, 11);
			}
			odset = true;
			ColumnHide(p, 6);
			// An empty zl_ak becomes "A", so any value but "Z" gives the Akwiz. label and 4.
			zl_ak = IsEmpty(zl_ak) ? "A" : zl_ak;
			c_za = zl_ak == "Z" ? @"Zlec." : @"Akwiz.";
			i_za = zl_ak == "Z" ? 12 : 4;
			i_za = ToInt(i_za);
			for (int by = 0; by <= 11; by++) {
				ColorColumn("p01", by, 0, 68, 16);
				ColorColumn("p11", by, 0, 16, 68);
			}
			colp = true;
			p_1 = "p01";
			syntet = IsEmpty(syntet) ? false : syntet;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			lp_2 = 0;
			lp_3 = 0;
			ts = Tabl(new object[] {
				0,
				0,
				0
			});
			tt = Tabl(new object[] {
				0,
				0,
				0
			});
			t2 = SqlZerujT(t2);
			t3 = SqlZerujT(t3);
			naz_kon = "";
			TOrder = Tabl(new object[] {
				13
			});
			SqlSorti("t", TOrder, TKumul);
			// Null NIPs are coalesced to empty text, so each 'A' row without a NIP matches every
			// 'B' row without one.
			s4 = @"
            	select p.nz,p.rok,lpad(p.mc::text,2,'0'),p.rej,p.akwiz,p.nr_fak,'',p.termin,p.kw_fak,
            	p.sald_1,p.sald_2,p.ods,k.ident,p.nip,p.nazwa,k.kw_fak,k.sald_1,k.sald_2,k.ods,
            	rpad(p.nazwa,150,' ') as srt
             from
              (select * from ks_listyrank where ident='A'  order by nip,id) p
             left join
                  (	select * from ks_listyrank where ident='B') k on coalesce(k.nip,'')=coalesce(p.nip,'')
            	";
			// When srt is "1", rows rank by the matched kw_fak, otherwise by sald_2; unmatched
			// rows count as 0, and p.id breaks ties.
			if (ToString(srt) == "1") {
				s5 = " order by coalesce(k.kw_fak,0) desc,p.id";
			}
			else {
				s5 = " order by coalesce(k.sald_2,0) desc,p.id";
			}
			SqlSetCommand(s4 + s5);
			SqlOpenQuery();
			object[] tabW = Tabl(new object[] {
				19
			});
			t2 = SqlZerujT(t2);
			lp_2 = 0;
			if (!syntet) {
				TKumull = Tabl(new object[] {
					150,
					0
				});
				SqlSorti("tw", tabW, TKumull, 11);
			}
			else {
				TKumull = Tabl(new object[] {
					150,
					0
				});
				SqlSorti("tw", tabW, TKumull, 21);
			}
		}
	}
}
