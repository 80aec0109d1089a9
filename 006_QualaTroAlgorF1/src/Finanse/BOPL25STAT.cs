/*
 * Confirms with the user, proposes the month-end of the selected year and month as the generation
 * date, then passes year, month, chosen date and the OPL25 zlew value to
 * notaods_stat_oplaty_utworz, shows its message and refreshes the OPL25 grid.
 */
using System;

namespace QualaTro.Algor.F1.Finanse
{
	//noty odsetkowe od NALEZNOSCI STATYCZNEJ
	public class BOPL25STAT : AlgorBase
	{
		public decimal min_kwota=(decimal)0;

		public void A00()
		{
			panelName=PanelName();
			T=(object[])ReadField("id");
			rodz_faktur=ReadCombo("CBRODZODS");
			zlew=GetToolStripValue("OPL25","OPL25_zlew");
			// A kind other than "S" only shows a notice; execution still continues to the
			// confirmation prompt.
			if(rodz_faktur != "S"){
				ShowM("Proszę na pasku zmienić rodzaj odsetek na <Odsetki od sald>","Komunikat",0,2);
			}
			k=ShowM("Czy chcesz utworzyć noty odsetkowe statystyczne na zlewni nr "+ToString(zlew)+" ? ","Komunikat",4,1);
			if(k==6){
				// The combo text is read as four year characters, one separator and two month
				// characters.
				r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"),0,4));
				m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"),5,2));
				// Joins year, zero-padded month and place.maxday into the last day of that month,
				// used as the picker default.
				SqlSetCommand(" SELECT (:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||place.maxday(:_rok::int2,:_mc::int2))::date ");
				SqlAddParameterT<short>("_rok", r_kal);
				SqlAddParameterT<short>("_mc", m_kal);
				SqlOpenQuery();
				TNow=(object[])ReadSelect();
				data=TNow[0];data=MyInputBox("DateTimePicker","Wprowadź datę generowania odsetek",ToString(data),"");
				// Nothing is created when the picker returns "Cancel" or an empty value.
				if (!(data=="Cancel" || IsEmpty(data))){
					SqlSetCommand(" SELECT notaods_stat_oplaty_utworz(:_rok :: int,:_mc::int,:_data::date,:_zlew::text) ");
					SqlAddParameterT<short>("_rok", r_kal);
					SqlAddParameterT<short>("_mc", m_kal);
					SqlAddParameterT<DateTime>("_data", data);
					SqlAddParameterT<string>("_zlew", zlew);
					SqlOpenQuery();
					KOM=(object[])ReadSelect();
					// The first column of the returned row is the message shown to the user.
					ShowM(KOM[0],"Komunikat",0,2);
					GridRefreshForm("Opłaty","OPL25");
				}
			}
		}
	}
}
