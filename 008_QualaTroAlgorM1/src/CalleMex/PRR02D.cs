/*
 * Grid handlers for PRR02D: loading fills the grid and a combo keyed on the master record's id,
 * and adding is refused by setting result false when the master status is -1 or 2.
 */
#pragma warning disable 1591

namespace QualaTro.Algor.M1.CalleMex
{
    
    public partial class PRR02D : AlgorBase
    {
        public void A01()
        {
            	panel = PanelName();
	GridRefresh("PRR02D");
	T= ReadFieldMaster2("id");
	// Offers only spec rows of the master order; a label is lpkmk, plus two spaces and the name
	// when the name isn't null.
	GridSetComboSelect("id_kr_zlec_spec","select poz.id as v, lpkmk||coalesce('  '||poz.nazwa,'') as k  from kraty.kr_zlec_spec poz  where id_kr_zlec=" +
	T[0]+ "  order by poz.lpkmk");
	A63();
        }
        public void A03()
    {
        	RunAlgor("PRR02D_id_mg_magazyny",1);
    }
        public void A04()
        {
            	T = ReadFieldMaster2("status");
	if (T[0]==-1) {ShowM("W zleceniach 'Anulowanych' nie można dodawać","Kraty",0,2);result=false;}
	if (T[0]==2) {ShowM("W zleceniach 'Opracowanych' nie można dodawać","Kraty",0,2);result=false;}
        }
	}
	}

#pragma warning restore 1591
