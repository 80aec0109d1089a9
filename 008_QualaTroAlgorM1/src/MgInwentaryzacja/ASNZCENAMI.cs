/*
 * Generates priced inventory sheets for the selected inventory group. A chain of checks runs
 * first, and any one of them stops the run with a message: an archived year, differences already
 * added for the group, or existing difference positions. After the user confirms, the database
 * function mg.inw_asn_z_cenami does the generation, and its numeric result decides which messages
 * appear and whether the sheet grids are refreshed.
 */
using System.Windows.Forms;

using Telbetix;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.MgInwentaryzacja
{
	public class ASNZCENAMI : AlgorBase
	{
		public void A00()
		{
	
// Nothing runs when there are no records.
il=RecCount();
		
if(il>0)
{
r = ToInt(GetToolStripValue("MI02","MI02_rok"));
m = ToInt(mc);
// The year comes from the MI02 toolstrip and the month from mc; an archived period blocks
// generation.
TN = RMArchiw("M1",r,m);
		if(TN)
		{
		ShowM("Rok archiwalny - Generowanie ASN z cenami niemożliwe!!", "Magazyn", 0, 2); 
		return;
		}
// A[0] is the group and A[1] the year, and both parameterise every query below.
A=ReadField(new string[] {"grupa","rok"});
SqlSetCommand("SELECT roznice_dopisano FROM mg_grupy_inw WHERE rok=:_rok AND grupa=:_grupa",0);
		SqlAddParameter("_rok", A[1]);
		SqlAddParameter("_grupa", A[0]);
SqlOpenQuery();
DOPISANO=ReadSelect();
		if(DOPISANO[0])
		{
		ShowM("Generowanie anulowane \n Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy "+ToString(A[0]), "Magazyn", 0, 2); 
		return;
		}
// Any existing difference position for this group and year stops the run.
SqlSetCommand(" SELECT count(*) FROM mg_rinw_poz rp LEFT JOIN mg_roznice_inw r ON r.id=rp.id_mg_roznice_inw LEFT JOIN mg_grupy_inw g ON g.id=r.id_mg_grupy_inw WHERE rok=:_rok AND grupa=:_grupa ",0);
		SqlAddParameter("_rok", A[1]);
		SqlAddParameter("_grupa", A[0]);
SqlOpenQuery();
TROZ=ReadSelect();
			if(TROZ[0]>0)
			{
			ShowM("Istnieją wygenerowane wcześniej różnice inwentaryzacyjne na grupie "+ToString(A[0])+" \n Przed generowaniem arkuszy z cenami wykasuj pozycje na różnicach inwentaryzacyjnych", "Magazyn", 0, 2); 
			return;
			}

x=ShowM("Czy wygenerować arkusze inwentaryzacyjne z cenami dla grupy "+ToString(A[0])+" ?","Magazyn",4,1);

if(x==6)
{
// Earlier sheets for the group prompt a second question; when there are none, the count alone lets
// generation proceed.
SqlSetCommand(" SELECT count(*) FROM mg_asn_zc zc JOIN mg_grupy_inw gr ON zc.id_mg_grupy_inw = gr.id AND gr.grupa=:_grupa and gr.rok=:_rok ",0);
		SqlAddParameter("_rok", A[1]);
		SqlAddParameter("_grupa", A[0]);
SqlOpenQuery();
TCount=ReadSelect();
	if(TCount[0]>0)
	{
		x=ShowM("Generowanie grupy "+ToString(A[0])+" już było wykonane, skasować poprzednie arkusze?", "Magazyn",4,1);
	}

if(TCount[0]==0 || x==6)
	{
	// The group id is bound from the MI02 form; a result of 0 means success, 1 means success with
	// zero-price positions, and any other value is reported as an error.
	SqlSetCommand(" SELECT mg.inw_asn_z_cenami (:MI02.id::bigint) ",0);
	SqlOpenQuery();
	TW=ReadSelect();
		if(TW[0]==0)
		{
		ShowM("Generowanie arkuszy dla grupy "+ToString(A[0])+" zostało zakończone", "Magazyn",0,0);
		GridRefreshForm("Magazyn","MI03");// tablica arkuszy
		GridRefreshForm("Magazyn","MI03SPEC");// tablica arkuszy
		return;
		}
	if(TW[0]==1)
		{
		ShowM("Generowanie arkuszy dla grupy "+ToString(A[0])+" zostało zakończone", "Magazyn",0,0);
		ShowM("Wystąpiły pozycje z zerowymi cenami, należy je poprawić przed obliczeniem różnic!", "Magazyn", 0, 2);
		GridRefreshForm("Magazyn","MI03");// tablica arkuszy
		GridRefreshForm("Magazyn","MI03SPEC");// tablica arkuszy
		}
	else
		{
		ShowM("Wystąpiły błędy", "Magazyn", 0, 2);
		}
	}
}
}
		}	
}
}
