/*
 * Imports collector data for the year chosen in the WI02 toolbar: A00 refuses archived years, asks
 * for confirmation, lets the user pick an inventory group, then passes the group id and opened
 * file to a database function.
 */
using QualaTro;
using QualaTro.Algor;
namespace QualaTro.Algor.S1.Srodki
{
public class BWI02W:AlgorBase
{
public void A00()
{
_rok = rokKal;
_mc = mcKal;
sr = " ";
nr_wyc = 0;
sciezka = "";
r = ToInt(GetToolStripValue("WI02","WI02_rok"));
TN = RMKalArchiw("W1",ToInt(r),_mc);
if(TN)
{
ShowM("Rok archiwalny - Dopisanie z kolektora niemożliwe !","Wyposażenie",0,2);
}
else
{
y = ShowM("Czy wczytać dane z kolektora ?","Wyposażenie",4,1);
// 6 is the Yes answer of the confirmation dialog; any other answer ends the method without a
// message.
if((y == 6))
{
_sel = " select g.id as v,'Grupa:'||grupa||coalesce(' Osoba:'||o.opis,'')||coalesce(' Miejsce:'||m.opis,'') as k from wp_grupy_inw g left join wp_osoby o on o.id=g.id_wp_osoby left join wp_miejsca m on m.id=g.id_wp_miejsca where rok="+ToString(r)+" order by grupa";
id = MyInputBox("ComboBox","Wybierz deklarowaną grupę ","",_sel);
if((id == "Cancel") || (IsEmpty(id)))
return;
T = Tabl("C");
x = CsvToPgLine(sciezka,";","my_tabela","yyyy-MM-dd",4,false,"T");
// A result of -1 stops here, so the database function is never called.
if((x == -1))
{
ShowM("Brak wybranego pliku do importu.","Komunikat",0,2);
}
else
{
plik = MyOpenFile;
SqlSetCommand(" SELECT wyp.inwentaryzacja_wczytaj_plik(:_grupa::text,:_plik::text); ",0);
SqlAddParameter("_grupa",id);
SqlAddParameter("_plik",plik);
SqlOpenQuery(0);
KOM = ReadSelect(0);
// An empty first result value skips the group combo reload, the grid refresh and the message.
if((!IsEmpty(KOM[0])))
{
GridSetComboSelectMyForm("WI02","id_wp_grupy_inw");
ReloadComboData("WI02_id_wp_grupy_inw");
GridRefresh("WI02");
ShowM(KOM[0],"Komunikat",0,0);
}
}
}
}
}
}
}
