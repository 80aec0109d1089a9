/*
 * Copies numbers typed into the T-numbered fields of PRR01PO back into kraty.kro_zlec_parametry
 * rows, then refreshes that panel's picture. A00 selects rows whose type shares the combo value's
 * first letter, sorted by type, group and order, and updates each row from the field its position
 * maps to.
 */
using QualaTro.Algor;
using System.Dynamic;
using System.Windows;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje {
	public class PRR01POZAP : AlgorBase {
		
		public void A00()
		{
			  CBBPRR01 = GetToolStripValue("PRR01PO","PRR01PO_CBPRR01PO");

			  panel = MasterPanelName();

			  T = ReadFieldPanel("PRR01","id");

			  s1 =	@"
            		SELECT id,
              			   typ,
            			   grupa,
            			   lporz,
            			   nazwa_pola,
              			   display,
            		  	   wartosc
             		 	FROM kraty.kro_zlec_parametry
            			WHERE id_kro_zlec = :_idd and 1=1 and substring(typ,1,1) = substring(:_typ,1,1)
            			ORDER BY case when typ = 'OG' then 1
            			      	when typ = 'KW' then 2
            			     	 when typ = 'SW' then 3
            			     	 when typ = 'KZ' then 4
            			     	 when typ = 'SZ' then 5
            			 	end, grupa, lporz
            		";

			  // The 1=1 marker is swapped for a spec filter: rows of the selected PRR01SPEC row
			  // when that is the master panel, otherwise rows with no spec.
			  if (panel == "PRR01SPEC") { 
				    TS = ReadFieldPanel("PRR01SPEC","id");
				    s1=Replace(s1,"1=1"," id_kro_zlec_spec = :_ids");}
			  else s1=Replace(s1,"1=1"," id_kro_zlec_spec is null");
			  SqlSetCommand(s1);
			  SqlAddParameterT<long>("_idd",T[0]); SqlAddParameter("_typ",CBBPRR01);
			  if (panel == "PRR01SPEC") SqlAddParameterT<long>("_ids",TS[0]);

			  dynamic dr;
			  SqlOpenQuery(2);
			  lp = 0; typ_old = CBBPRR01;

			  while (SqlRead(2, out dr))
			  {
				// When the type changes, the counter jumps to 16 whatever its value, so each later
				// type's rows map to fields from T16 on. The first row always maps to T01, as
				// PRR01PO shows it, whatever the combo value is.
				lp = lp + 1 + (lp > 0 && typ_old != dr[1] ? 15 - lp : 0);
			    // Pads to two digits, so lp 3 gives T03 and lp 16 gives T16.
			    ob = (lp < 10 ? "T0" : "T") + ToString(lp);
				war = GetValue(ob);
				// Decimal commas become points before conversion, so 1,5 is stored as 1.5.
				c1=",";c2=".";
				war = Replace(war, c1, c2);
				SqlSetCommand(" UPDATE kraty.kro_zlec_parametry SET wartosc= :wart::numeric WHERE id = :idd ");
			    SqlAddParameterT<decimal>("wart", ToDecimal(war)); SqlAddParameterT<long>("idd", dr[0]);
			    SqlOpenDml();typ_old = dr[1];
			  }

			  RefreshPictureBox("PRR01PO");
		}
	}
}
