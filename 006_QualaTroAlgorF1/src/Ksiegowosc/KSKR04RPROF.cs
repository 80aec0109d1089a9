/*
 * Fills the grid from the view v_kasabank_fak_proforma with every row for the master record's
 * id_kontr_perso, with no state filter or sort order, once that id has been checked as not empty.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class KSKR04RPROF : AlgorBase
	{
		public void A00()
		{
			T = ReadFieldMaster("id_kontr_perso");
			if (IsEmpty(T[0]))
			{
				ShowM("Uzupełnij najpierw kontrahenta!", "Komunikat");
				return;
			}			
			
			co = "id,id_kontr_perso,nr_dowodu,opera,konto,d_dowodu,term_p,kwota,sd,ndowo,kb,nrkb,rok_kal,mc_kal,icolor,id_ks_faz,id_ks_waluta,kwotaw,id_ks_rejestry,id_ks_velsavik,id_mg_sprzedaz,opis";
			GridSelect(co, "v_kasabank_fak_proforma " , "id_kontr_perso=" + T[0], "", "", "","");
		}
	}
}
