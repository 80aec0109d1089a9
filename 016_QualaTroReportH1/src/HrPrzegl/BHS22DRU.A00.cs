/*
 * Builds and prints a staff overview report from a column list, filters and a sort order held in
 * report variables, and stops at once if no columns are set. The filter is first rewritten by a
 * database function for the current view. A stored select text and the user's saved filter are
 * then wrapped into one query. A per-column marker table is built from the printable columns'
 * types, and the rows are sorted with optional summing before printing.
 */
using QualaTro.Algor;
using System.Linq;
namespace QualaTro.Report.H1.HrPrzegl
{
	public partial class BHS22DRU : ReportBase
	{
		public void A00()
		{
			DTVRemove("SUMA");
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
			SqlOpenQuery(0);
			TFirma = ReadSelect(0);
			druk_sel = true; 
			WID = ReadField("widok");
			KadryPrzegl();
			b = IsVarNoEmpty("c_pola");
			// With c_pola empty the method returns before any report query runs.
			if (b) { } else { return; }
			b_order = IsVarNoEmpty("c_order");
			if (b_order) { } else { c_order = "nazwisko"; }
			// Adding the person and contract ids keeps each person's and contract's rows together
			// within equal names.
			c_order = c_order + ",id_ka_perso,id_ka_umowy";
			b_where = IsVarNoEmpty("WarSelekt");
			if (b_where) { } else { WarSelekt = " True "; }
			_widok = GetToolStripValue("HS22", "HS22_cb_widok");
			SqlSetCommand(" select kadry.ka_przegl_warselekt(:_where::text,:_widok::text) ");
			SqlAddParameter("_where",WarSelekt);
			SqlAddParameter("_widok",_widok);
			SqlOpenQuery(0);
			WS = ReadSelect(0);
			WarSelekt=WS[0];
			RunAlgor(raportShort,89); 
			param = "";
			SqlSetCommand(" select kadry.ka_przegl_select(:viewName::text, :param::text ) ");
			SqlAddParameter("viewName",GetToolStripValue("HS22", "HS22_cb_widok"));
			SqlAddParameter("param",param);
			SqlOpenQuery(0);
			Tsel = ReadSelect(0);
			// The saved filter is keyed by view name, ' _' and user name; with no row found,
			// _where stays a single space.
			SqlSetCommand(" select coalesce(mapping_name,' ') from ka_przegladarka where widok=:viewName::text||' _'||:userName::text and nazwa_sel='_where'  limit 1");
			SqlAddParameter("viewName",GetToolStripValue("HS22", "HS22_cb_widok"));
			SqlAddParameter("userName",user);
			SqlOpenQuery(0);
			WH = ReadSelect(0);
			_where = " ";
			if (IsSelect) {_where = WH[0];}
			// The result string starts with "-1," followed by -1 for each non-numeric and 1 for
			// each numeric printable column, in print order.
			SqlSetCommand(" select '-1,'||comma_concat(aaa.tabl::text) as tt from ( select case when typpola<>'numeric' then -1 else 1 end as tabl "+"  from ka_przegladarka where widok=:viewName::text||' _'||:userName::text and  coalesce(druk)=True  and nazwa_sel<>'_where' order by lppolerap,lp ) aaa ");
			SqlAddParameter("viewName",GetToolStripValue("HS22", "HS22_cb_widok"));
			SqlAddParameter("userName",user);
			SqlOpenQuery(1);
			var Treport = ReadSelect(1);
			tm = Tabl(1);
			t2 = Tabl("");
			ts = Tabl("");
			c = ",";
			var r = SplitToTabl(Treport[0],c);
			n = TablCount(r);
			// Starting at 1 skips the leading -1; for "-1,-1,1", tm[1] becomes -1 and tm[2]
			// becomes 4, with t2[2] and ts[2] set to 0.
			for(int i=1;i<n;i++)
			{
				tm = TablAdd(tm,0);
				t2 = TablAdd(t2,"");
				ts = TablAdd(ts,"");
				if(ToString(r[i])=="-1")
				{
					tm[i]=-1;
				}
				if(ToString(r[i])=="1")
				{
					k = i+2;
					tm[i] = k;
					t2[i] = 0;
					ts[i] = 0;
				}
			}
			 c_pola = Replace(c_pola,"rok,","rok::text,");
			 // Undoes the cast where the text "rok,0)" had been rewritten by the line above.
			 c_pola = Replace(c_pola,"rok::text,0)","rok,0)");
			 c_pola = Replace(c_pola,"mc,","mc::text," );
			// Zero-padding the id to 20 characters makes its text sort in numeric order.
			s1 = " select lpad(id_ka_perso::text,20,'0'),"+c_pola+" from ( "+Tsel[0]+
					" ) as x "+c_join+" WHERE "+WarSelekt+" "+_where+" order by "+c_order+" ";
			SqlSetCommand(s1);
			SqlOpenQuery(0);
			lp = 0;
			lp0 = 0;
			TKumul = Tabl(0);
			y = ShowM("Czy sumować listy płac w ramach pracownika","Komunikat",4,0);
			// An answer code of 6 swaps TKumul from Tabl(0) to Tabl(20) before it goes to
			// SqlSorti.
			if(y==6){TKumul=Tabl(20);}
			Header(raportShort,91);
			TOrder = Tabl(0);
			SqlSorti("t",TOrder,TKumul);
			DTVDru("SUMA","p01","tm");
		}
	}
}
