/*
 * Sends the SQL text in field t01 to myadmin, reads v_pgadmin's column list before and after, and
 * if the list changed swaps panel AE51E's columns, then refreshes the grid and copies NOTICE2 into
 * t02.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
	public class BAE51E0:AlgorBase
	{
		public void A00()
		{
			SqlSetCommand(" SELECT comma_concat(column_name) FROM information_schema.columns WHERE table_name='v_pgadmin'; ");
			SqlOpenQuery();
			var TAB1=(object[])ReadSelect();
			c=",";
			TName1=SplitToTabl(TAB1[0],c);
			
			
			war=GetValueC("t01");
			
			SqlSetCommand("select myadmin(:_select::text)");
			SqlAddParameterT<string>("_select",war);
			SqlOpenDml();
			
			SaveView(":NOTICE2","");
			
			// Same query as before the myadmin call, so the two joined column strings can be
			// compared as they stand.
			SqlSetCommand(" SELECT comma_concat(column_name) FROM information_schema.columns WHERE table_name='v_pgadmin'; ");
			SqlOpenQuery();
			var TAB2=(object[])ReadSelect();
			c=",";
			TName2=SplitToTabl(TAB2[0],c);
			
			
			// The two joined column strings are compared in SQL, and TAB[0] holds the result that
			// decides whether panel AE51E's columns are swapped.
			SqlSetCommand("select :a=:b ");
			SqlAddParameterT<string>("a",TAB1[0]);
			SqlAddParameterT<string>("b",TAB2[0]);
			SqlOpenQuery();
			TAB=(object[])ReadSelect();
			
			
			if(!TAB[0])
			{
				HideColumnPanel("AE51E",true,TName1);
				HideColumnPanel("AE51E",false,TName2);
			}
			
			GridRefreshMyForm("AE51E");
			
			TNOTICE=(object[])ReadView("NOTICE2");
			
			SetValue("t02",ToString(TNOTICE[0]));
		}
	}
}
