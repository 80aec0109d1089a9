/*
 * When the id field's first value is non-empty, passes a query of text value/key pairs for that id
 * to WordReplaceShow, then refreshes grid OPL25.
 */
using System.Windows;
using System.Windows.Forms;


namespace QualaTro.Algor.F1.Finanse
{
	public class BOPL25DRU1 : AlgorBase
	{
			
		public void A00()
		{
			T=((object[])ReadField("id"));
			if(!IsEmpty(T[0]))
			{
				path="";
				select=" select v, k from  public.oplaty_notaods_zapl( :id ) x(v text, k text) " ;
				panelName = PanelName();
				WordReplaceShow(panelName, path, select, T[0], panelName, "");
				GridRefresh("OPL25", T[0]);
			}	
		}
	}
}
