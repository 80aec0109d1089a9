using QualaTro.Algor;



namespace QualaTro.Report.M1.MgDokumenty
{
	public partial class MR01DETAL : ReportBase
	{
		//algorytm dla raportu MR01
		public void A00()
		{
			i=0;
			panelNameMulti="";
			panelName=PanelName();
			//true jesli otwiera dialog przy pomocy SQLa
			pol_str=false;
			if(panelName=="MR01") //wywolany z panelu filtrów
			{
				//na podstawie filtra z panelu wyszukiwarki
				s_dok=" select id,zlepr,id_kontr_perso from mg_velsavik where 1=1 order by numer";
				st=GridSelRow();
				if (!IsEmpty(st))
				{
					panelNameMulti="MR01Multi";
					// The 1=1 placeholder is swapped for an id filter built from the selected grid
					// rows.
					s_dok=Replace(s_dok,"1=1"," id in ("+st+")");
					SqlSetCommand(s_dok);
					SqlOpenQuery(25);
					b_start=0; //ten raport wykonuje siê na wiele dowodów - jednorazowo
					object e;
					while(SqlRead(25, out e))
					{
						t_velsavik9=TablCopy(e);
						DTVRemove("FK"); //ew. Zebrane wartoœci w tabelach	
						
						A09();
						// b_start is 0 during the first document's pass and counts completed
						// passes.
						b_start=b_start+1;
					}
				}
				else
				{
					// With no rows selected the report runs once.
					A09();
				}
			}
			else
			{
				A09();
			}
		}
	}
}
