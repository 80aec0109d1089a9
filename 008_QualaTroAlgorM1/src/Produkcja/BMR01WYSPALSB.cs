/*
 * Reads the current master row's id and shipment id, asks the user to pick one of that shipment's
 * documents, then passes both ids to a database insert function and refreshes the grid.
 */
using System;
using System.Linq;



namespace QualaTro.Algor.M1.Produkcja
{
public class BMR01WYSPALSB: AlgorBase
{
	// WSTAWIENIE PALET DO WYSYLKI

public void A00()
{
T1 = (object[])ReadFieldMaster("id", "id_wysylka");
if(IsEmpty(T1[0])) { return; }
T=(object[])ReadFieldPanel("MR01","id");
id="";
long idWysylka;
// An unparseable shipment id leaves idWysylka at 0, so the combo lists documents for shipment 0.
long.TryParse(Convert.ToString((object)T1[1]), out idWysylka);
id=MyInputBox("ComboBox","Wybierz dokument",id, sel="select d.id as v,velsavik.typdo||'/'||d.numer as k from mg_velsavik d join produkcja.wysylka_wz w  on d.id=w.id_mg_velsavik left join mg_dowody velsavik on velsavik.id=d.id_mg_dowody where w.id_wysylka="+idWysylka);
// Cancelling or choosing nothing ends before any database call.
if(id == "Cancel" || IsEmpty(id)) { return;}
SqlSetCommand("select produkcja.wysylka_wzpoz_wstaw(:id_pal::bigint, :id_velsavik::bigint)");
SqlAddParameterT<long>("id_pal",T1[0]);
SqlAddParameterT<long>("id_velsavik",id);

SqlOpenDml();
// Refresh runs after the insert so the grid shows the new position.
GridRefresh("MR01WYSPALS");
}
}
}
