/*
 * Event hooks for the PRR02SPECD grid of order specification lines. They refresh the grid, switch
 * the price columns by currency, refuse add, edit or delete when the top-level order is cancelled
 * (status -1) or 'Opracowane' (status 2), and check a line before it is saved. A handler refuses
 * an action by setting the shared result flag to false.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.CalleMex
{
public class PRR02SPECD:AlgorBase{
 
    public void A01(){
		panel=PanelName();
		GridRefresh("PRR02SPECD");
        // Runs after the refresh so the price columns match the current master's currency.
        A63();
	}
	public void A03(){
		RunAlgor("PRR02SPECD_id_mg_magazyny",1);
	}
	public void A04(){
		T=ReadFieldMasterMaster2("status");
		// The two status checks are not chained with else, but a status can match only one of
		// them.
		if(T[0]==-1){ShowM("W zleceniach anulowanych nie można dodawać","Kraty",0,2);result=false;}
		if(T[0]==2){ShowM("Zlecenie \'Opracowane\', nie można dodawać","Kraty",0,2);result=false;}
    }
	public void A06(){
        T=ReadFieldMasterMaster2("status");
        if(T[0]==-1){ShowM("W zleceniach anulowanych nie można poprawiać","Kraty",0,2);result=false;}
        if(T[0]==2){ShowM("Zlecenie \'Opracowane\', nie można poprawiać","Kraty",0,2);result=false;}
        Tid=ReadFieldMaster("id");
        // Editing is also refused, with no message, when any kr_paczki_spec row points at the
        // master row's id.
        SqlSetCommand(" SELECT exists( SELECT id FROM kraty.kr_paczki_spec WHERE id_kr_zlec_spec = :_id_kr_zlec_spec ) ",0);
        SqlAddParameterT<long>("_id_kr_zlec_spec", Tid[0]);
        SqlOpenQuery();
        TL=ReadSelect();
        if(TL[0]==true)result=false;
    }
	public void A09(){
		T=ReadField("id_mg_slin","dlugosc","ilosc_szt");
		// A zero quantity is rejected only when panel equals "PRR01SPECD".
		if(T[2]==0&&panel=="PRR01SPECD")
        {ShowM("Ilość musi być większa od zera","Kraty",0,2); result=false;}
		s1=" SELECT coalesce(kods,''), \r\n"+
		   "                           coalesce(g.opis,''), \r\n"+
		   "                           coalesce(split_part(indek,'x',3),'')\r\n"+
		   "            \t\tFROM mg_slin s\r\n"+
		   "            \t\tJOIN mg_jmiar j ON j.id = s.id_mg_jmiar\r\n"+
		   "            \t\tJOIN mg_grupy g ON g.id = s.id_mg_grupy\r\n"+
		   "            \t\tWHERE s.id = :_id_mg_slin\r\n"+
		   "            \t";
		SqlSetCommand(s1);
		SqlAddParameterT<long>("_id_mg_slin",T[0]) ; 
		SqlOpenQuery();
		Ind=ReadSelect();
		// For these kods values a length is required, and the message names the group's opis.
		if(Ind[0]=="PN"||Ind[0]=="PL"||Ind[0]=="BO"||Ind[0]=="LP"||Ind[0]=="KT"){
			if(IsEmpty(T[1]))
		    {ShowM("Dla "+ToString(Ind[1])+" należy podać też długość !","Kraty",0,2);result=false;}
		}
		// For BB, the third 'x'-separated part of indek is saved as the length when there is one,
		// e.g. "10x20x600" gives "600".
		if(Ind[0]=="BB"&&Ind[2]!="")SaveField("dlugosc",Ind[2]);
		GridRefreshMyForm("PRR02D");
		GridSetComboSelectMyForm("PRR02D","id_kr_zlec_spec");
    }// end A09
	public void A10(){
	}
	public void A11(){
	    T=ReadFieldMasterMaster2("status");
            if(T[0]==-1){ShowM("W zleceniach anulowanych nie można kasować","Kraty",0,2);result=false;}
        if(T[0]==2){ShowM("Zlecenie \'Opracowane\', nie można kasować","Kraty",0,2);result=false;}
        Tid=ReadFieldMaster("id");
        SqlSetCommand(" SELECT exists( SELECT id FROM kraty.kr_paczki_spec WHERE id_kr_zlec_spec = :_id_kr_zlec_spec ) ",0);
        SqlAddParameterT<long>("_id_kr_zlec_spec", Tid[0]);
        SqlOpenQuery();
        TL=ReadSelect();
        if(TL[0]==true)result=false;
        // A line that has been invoiced cannot be deleted.
        Tid1=ReadField("poz_fakturowana");
        if(Tid1[0])
        {ShowM("Pozycja fakturowana - nie można usuwać. Wyzeruj ilość !!!","Kraty",0,2);result=false;}
    }// end A11
	public void A12(){
	}

	public void A63(){
		IDW=ReadFieldMasterMaster("id_ks_waluta ");
		// With no currency set, the base price columns are shown and the _wal columns are hidden;
		// otherwise it is the other way round.
		if(IsEmpty(IDW[0])){
			HideColumn("cena_sprzedazy",false);HideColumn("cena_sprzedazy_wal",true);
			HideColumn("cena_umowa",false);HideColumn("cena_umowa_wal",true);
		}else{
			HideColumn("cena_sprzedazy",true);HideColumn("cena_sprzedazy_wal",false);
			HideColumn("cena_umowa",true);HideColumn("cena_umowa_wal",false);
		}
    }
}
}
