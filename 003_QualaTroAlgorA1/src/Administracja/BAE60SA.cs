/*
 * Clears several fields, then shows each update entry's description from a database query in an
 * HTML window.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.A1.Administracja
{
public class BAE60SA:AlgorBase 
{
public void A00()
{
CBRODZST = "";
version = "";
master_button = "";
gsub = "";
t_opis = "";
s1=@"select _id,_opis  from iksys.aktualizacje_wyswietl(null::bigint)";
SqlSetCommand(s1);
SqlOpenQuery();
// l6[1] is the second selected column, _opis; ShowHtml is called once per row read.
while(SqlRead(1, out dynamic l6))
ShowHtml(800,600,"Aktualizacja - zmiany",l6[1]);
}
}
}
