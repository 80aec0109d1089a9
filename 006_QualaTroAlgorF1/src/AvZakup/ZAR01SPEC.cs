/*
 * Handles events of an invoice item form: A00 resets three tables, A01 to A05 drop stored views,
 * refresh counters and run COMBOSUB steps, and A04 rejects new items for a cancelled or locked
 * master invoice.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using QualaTro.Algor;


namespace QualaTro.Algor.F1.AvZakup {
public partial class ZAR01SPEC : AlgorBase {
private dynamic TPz;
private dynamic wylicz_k;

public void A00()
{
Tpoz = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
Tdow = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
Tfak = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
A98();


}

public void A01()
{
DTVRemove("Rpoz");
DTVRemove("Rdow");
DTVRemove("Rfak");
RefreshCounters("ZAR01SPEC");
RunAlgor("COMBOSUB", 21);


}

public void A02()
{
RefreshCounters("ZR01");


}

public void A04()
{
DN2 = (object[])ReadFieldMaster("id");
SqlSetCommand(" SELECT bloka_dekr, d_ksieg, anul FROM ks_faz WHERE id=:_id ", 0);
SqlAddParameter("_id", DN2[0]);
SqlOpenQuery(0);
TBlok =  (object[])ReadSelect();
// a is 1 only when bloka_dekr is true and d_ksieg is non-empty, so a lock with no date still
// allows items.
a = (!IsEmpty(TBlok[1]) && TBlok[0] == true) ? 1 : 0;
// Both checks run independently, so a cancelled and locked invoice shows two messages.
if ((TBlok[2] == true))
	{
	ShowM("Nie można dodawać pozycji do faktur anulowanych." ,"Zakup" ,0 ,2);
	result = false;
	}
if ((a == 1))
	{
	ShowM("Nie można dodawać pozycji do faktur zadekretowanych." ,"Zakup" ,0 ,2);
	result = false;
	}
}

public void A03()
{
RunAlgor("COMBOSUB", 21);
// Firms ODG and WPK also run COMBOSUB step 3 after step 21.
if ((IdFirm() == "ODG"))
	{
	RunAlgor("COMBOSUB", 3);
	}
if ((IdFirm() == "WPK"))
	{
	RunAlgor("COMBOSUB", 3);
	}
RefreshCounters("ZAR01SPEC");


}

public void A05()
{
RunAlgor("COMBOSUB", 21);


}

}
}
