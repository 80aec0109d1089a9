/*
 * Adds a pay component with a typed amount to a payroll list for the selected contract, through a
 * database function. It stops for an archived month, a missing master record, an empty amount or
 * an unknown component. It then passes the contract id, list id, component id and amount to the
 * function.
 */
using System.Data;
using System.Windows.Forms;
using QualaTro.Algor.P1;
using System.Data.SqlClient;



namespace QualaTro.Algor.P1.Place {
public class BPN02SK2B : AlgorBase
{
public void A00()
{
r= this.ToInt(this.rokKal);
m=this.ToInt(this.mcKal);

TN=this.RMKalArchiw("P1",r,m);

// An archived month blocks the change before any record is read.
if (TN==true){
this.ShowM("W archiwalnym miesiącu nie można przeliczać","Płace",0,2);
return;
}


T=this.ReadFieldMaster("id",
"id_ka_umowy",
"id_pl_listy");
if ( this.IsEmpty(T[0]) )
 return;


mpn=this.MasterPanelName();
if (mpn=="PN01S"){
 st=this.GridSelRowField("PN01S","id_ka_umowy");
}else{
 st=this.GridSelRowField("PN02S","id_ka_umowy");
}

// If no grid row gives a contract, the master record's contract is used.
if (this.IsEmpty(st)){
 st=this.ToString(T[1]);
}
_skladnik=this.GetValue("_skladnik");
_kwota=this.GetValue("_kwota");
if (this.IsEmpty(_kwota)){
this.ShowM("Wpisz wartość","Płace");
return;
}

// Only components with bpedit set match, and limit 1 keeps the first one if names repeat.
this.SqlSetCommand("select id from pl_skladniki where  nazskl=:_skladnik  and bpedit limit 1",0);
this.SqlAddParameterT<string>("_skladnik",_skladnik);
this.SqlOpenQuery(0,null);
SKL=this.ReadSelect(0);
mpn=this.MasterPanelName();

if (!this.IsSelect){
this.ShowM("Brak prawidłowego składnika","Płace",0,0);
return;
}

this.SqlSetCommand(" SELECT place.add_seryjnie_skl(:id_ka_umowy::text,:id_pl_listy::bigint,:id_pl_skladniki::bigint,:netto::numeric) ",0);
this.SqlAddParameterT<string>("id_ka_umowy",st);
this.SqlAddParameterT<long>("id_pl_listy",T[2]);
this.SqlAddParameterT<long>("id_pl_skladniki",SKL[0]);
this.SqlAddParameterT<decimal>("netto",_kwota);



this.SqlOpenQuery(0,null);
KOM=this.ReadSelect(0);

// A non-empty first column from the function is shown to the user as a message.
if (KOM[0]!=""){
 this.ShowM(KOM[0],"Płace");
}

}
}
}
