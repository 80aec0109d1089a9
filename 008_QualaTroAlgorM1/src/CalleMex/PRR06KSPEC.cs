/*
 * Guards changes to a shipment record: the add, edit and delete handlers read the master status
 * and set result to false when it equals 1. A01 names the panel, runs algorithm 60, then reaches
 * A34 through A03, which runs algorithm 61 and repaints the picture box.
 */
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
public class PRR06KSPEC: AlgorBase
{
    public  void A01()
    {
		panel_paint = "PRR06KSPEC";
RunAlgor("PRR06KSPECP", 60);
A03();
return;
    }
    public  void A02()
    {
		SaveView(":PRR06KSPECWFIND","");
		GridRefresh("PRR06KCD");
return;

    }
    public  void A03()
    {
A34();
return;
    }
    public  void A04()
    {
		ST=ReadFieldMaster2(new string[]{"status"});
if 	(ST[0] == 1 )
{
ShowM(Conv.ToStr("Wysyłka już wysyłana - nie można dodawać"), "Kraty", 0, 2);
	result = false;
}
return;
    }
    public  void A06()
    {
		ST=ReadFieldMaster2(new string[]{"status"});
		Gr=ReadField(new string[]{"id"});
if 	(ST[0] == 1 )
{
ShowM(Conv.ToStr("Wysyłka już wysyłana - nie można poprawiać"), "Kraty", 0, 2);
	result = false;
return;
} else {
		T=ReadField(new string[]{"id"});
		// This returns true when any pallet row references this record, and that value lands in
		// TN[0].
		SqlSetCommand(Conv.ToStr(" SELECT exists( SELECT id FROM kraty.wysylki_palety_spec WHERE id_kr_wysylki_kontr = :_id ) "));
SqlAddParameter(Conv.ToStr("_id"), T[0]);
		SqlOpenQuery();
		TN=ReadSelect(0);
if 	(TN[0])
{
k=ShowM(Conv.ToStr("Przypięte już są palety - można poprawić tylko WAGĘ KMK \n Czy chcesz podać WAGĘ KMK?"), "Kraty", 4, 2);
if 	(Conv.ToInt(k) == 6 )
{
p=0;
p=MyInputBox("Currency", "Wprowadź WAGĘ KMK", "", ".");
// If the input is cancelled or empty, the handler stops with result false and no update runs.
if 	(p == "Cancel" || IsEmpty(p))
{
	result = false;
return;
}
p=ToDecimal( p);
		// The weight update and the weight function call share one command and one id.
		SqlSetCommand(Conv.ToStr("UPDATE kraty.kr_wysylki_kontr SET waga_kmk=:_waga WHERE id=:_id; SELECT kraty.wysylki_ciezar(:_id::bigint);  "));
SqlAddParameter(Conv.ToStr("_waga"), p);
SqlAddParameter(Conv.ToStr("_id"), Gr[0]);
		SqlOpenDml();
		GridRefresh("PRR06KSPEC", Gr[0]);
		GridRefresh("PRR06KPOZ");
}
// Once pallets exist, the normal edit is blocked, even after a weight is saved.
result = false;
}
}
return;
    }
    public  void A09()
    {
r=IsNewRecord();
return;
    }
    public  void A11()
    {
		ST=ReadFieldMaster(new string[]{"status"});
if 	(ST[0] == 1 )
{
ShowM(Conv.ToStr("Wysyłka już wysłana - nie można kasować"), "Kraty", 0, 2);
	result = false;
}
return;
    }
    public  void A33()
    {
A03();
return;
    }
    public  void A34()
    {
		T34=Tabl(new object[]{NULL});
RunAlgor("PRR06KSPECP", 61);
		RefreshPictureBox("PRR06KSPEC");
return;
    }

}
}
