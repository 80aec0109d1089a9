/*
 * Hides the four sub columns, then reshows only those named by the account variant rows linked to
 * document TGr[1] in module 'M', giving each a header and a dropdown query.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
	public partial class MR01SPEC : AlgorBase
	{

		private dynamic TIdM;
		public void A88()
		{
			this.HideColumn("sub1", true);
			this.HideColumn("sub2", true);
			this.HideColumn("sub3", true);
			this.HideColumn("sub4", true);
			
			// Each row also returns, as sel, ready query text listing the subanalytic codes for
			// its analityki value and year r.
			s1 = @"
            		SELECT w.lp, w.nazwa, w.opis, w.mapping_name, w.analityki,
            		'select s.kods as v,s.kods as k,s.opis as o from sl_anal a  left join sl_subanal s on
            		a.id=s.id_sl_anal where a.analityka='||quote_literal(analityki)||' and a.rok='||:r::int2 as sel
            
            		FROM ks_wariant_kont w
            		JOIN mg_dowody velsavik ON velsavik.wariant = w.wariant AND w.modul = 'M' AND velsavik.id = :id_d
            	;";
			SqlSetCommand(s1);
			SqlAddParameterT<long>("id_d", TGr[1]);
			SqlAddParameter<short>("r", rok);
			SqlOpenQuery(1);
			dynamic o;
			while (SqlRead(1, out o))
			{
				// o[3] is mapping_name, o[1] nazwa, o[5] sel.
				HideColumn(o[3], false);
                TextColumn(o[3], o[1]);
                GridSetComboSelect(o[3], o[5]);
			}
		}


	}
}
