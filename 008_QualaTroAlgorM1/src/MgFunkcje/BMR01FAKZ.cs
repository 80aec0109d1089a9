/*
 * Warns when the date field falls outside the calendar year and month stored on the panel's
 * mg_velsavik row, then runs mg.faktura_z_wz, shows any message it returns and refreshes the MR01
 * combo and both grids; nothing happens when no records are counted.
 */
using System;
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
using System.Windows.Forms;
using System.Xml.XPath;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
public class BMR01FAKZ : QualaTro.Algor.AlgorBase
{
	public void A00()
	{
		il_rek = CountCP(0);
		if( il_rek == 0)return;
		T9=(Object[])ReadFieldPanel( new string[]{"MR01",      "id" });
		TR=(Object[])ReadField("d_dowodu");
		SqlSetCommand(
			" select (extract(year from :_data::date)::int2,extract(month from :_data::date)::int2)=(rok_kal,mc_kal) from mg_velsavik where id=:_id");
		SqlAddParameterT<long>("_id" ,T9[0]);
		SqlAddParameterT<DateTime>("_data",TR[0]);
		SqlOpenQuery(0);
		VAL=(Object[])ReadSelect(0);
		// The mismatch only warns; the function call below still runs.
		if( !VAL[0])
{
			ShowM(
				 "Data faktury jest z innego miesiąca niż dokument magazynowy" 
				,"Komunikat" 
				,0 
				,2 
				);
		}
		SqlSetCommand(
			"select mg.faktura_z_wz(null::text,1::int,null::text)");
		SqlOpenQuery(0);
		KOM=(Object[])ReadSelect(0);
		// Any non-empty text returned is shown verbatim.
		if( KOM[0]!="")
		{
			ShowM(
				 KOM[0]
				,"Komunikat" 
				,0 
				,2 
				);
		}
		ReloadComboData(
			 "MR01_id_mg_sprzedaz" );
		GridSetComboSelectMyForm(
			 "MR01" 
			,"id_mg_sprzedaz" );
		GridRefreshMyForm(
			 "MR01" );
		GridRefreshMyForm(
			 "MR01FAK" );
	}
}
}
