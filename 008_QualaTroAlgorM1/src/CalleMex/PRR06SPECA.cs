/*
 * Handlers that refresh named grids. PRR06SPECA.A02 reads two fields from panel PRR06SPEC and
 * calls a database function only when the first field is non-empty, then refreshes the dependent
 * grids. PRR06SPECADN.A03 refreshes counters, then calls A34, which runs another algorithm only
 * when id_kr_zlec is non-empty.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
        public class PRR06SPECA: AlgorBase
        {
            public void A01()
            {
			    GridRefresh("PRR06SPECA");
			}
			
			public void A02()
			{
			    GridRefresh("PRR06POZ");
				T = ReadFieldPanel("PRR06SPEC","id_kr_wysylki");
			    T1 = ReadFieldPanel("PRR06SPEC","id");
				
				// Only element 0 of each read is used. If it is empty, the SQL call and the three
				// refreshes below are all skipped.
				if(!IsEmpty(T[0]))
				{
				    SqlSetCommand(" SELECT kraty.palety_ocynkownia('waga'::text,:id_kr_wysylki_kontr::bigint, :id_kr_paczki::text) ", 0);
					SqlAddParameter("id_kr_paczki",T[0]);
					SqlAddParameter("id_kr_wysylki_kontr",T1[0]);
					SqlOpenDml();
				
					GridRefresh("PRR06SPEC");
				    GridRefresh("PRR06CD");
			        GridRefresh("PRR06",T[0]);
				}
					
			}
		}

		public class PRR06SPECAD: AlgorBase
        {
            public void A01()
            {
			    GridRefresh("PRR06SPECAD");
			}
		}

		public class PRR06SPECADN: AlgorBase
        {
            public void A01()
            {
			    GridRefresh("PRR06SPECADN");
			}
			public void A03()
			{
			    RefreshCounters("PRR06SPECADN");
				A34();
			}
			public void A34()
			{
				// This is set before RunAlgor.
				panel_paint="PRR06SPECAN";
				T34 = ReadField("id_kr_zlec");
				if(!IsEmpty(T34[0]))
				{
					RunAlgor("PRR06KSPECP", 61);
					RefreshPictureBox("PRR06SPECAN");
				}	
			}

		}
}
