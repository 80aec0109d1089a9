/*
 * Sends the selected correspondence or journal items to a chosen recipient and copies their
 * scanned files into the recipient's directory. A00 picks the source tables from the master panel
 * name and resolves the selected item ids and the recipient. It then checks the permission row for
 * the current document. For each item it calls the database send function and copies each linked
 * scan, skipping any file whose name already exists at the destination. Grids are refreshed after
 * each item and again at the end.
 */
using Microsoft.CSharp;
using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Algor.A1.Sekretariat
{
public class BSEK01PPXW : AlgorBase
{

public void A00()
{
mpn=MasterPanelName();
// "SEK01P" selects the korespondencja tables and type "K". Any other panel uses the dziennik
// tables and "D", and this type is later passed to the send function.
if(mpn=="SEK01P")
{
scan=@" select d.path,sc.path
            		from se_korespondencja_poz p
            		left join se_dziennik d on d.id = any(string_to_array(:st,',')::int8[])
            		join ks_faz_scan sc on sc.id_se_korespondencja_poz=p.id
            		where p.id=:id_poz
            		";
typ="K";
}
else
{
scan=@" select d.path,sc.path
            		from se_dziennik_poz p
            		left join se_dziennik d on d.id = any(string_to_array(:st,',')::int8[])
            		join ks_faz_scan sc on sc.id_se_dziennik_poz=p.id
            		where p.id=:id_poz
            		";
typ="D";
}
T1 = ReadFieldPanel(mpn,"id");
dynamic tty = GridSelRow(mpn);
// When no grid selection is returned, the panel's current id is used instead, so a single item is
// still processed.
if(IsEmpty(tty))
 tty = ToString(T1[0]);
tty = ToString(tty);
T2 = ReadFieldPanel("SEK01PPX","id");
string adresat = GridSelRow("SEK01PPX");
if(IsEmpty(adresat))
 adresat = ToString(T2[0]);
adresat = ToString(adresat);

if(mpn=="SEK01P")
{
T = ReadFieldPanel("SEK01","id");
_id = T[0];
SqlSetCommand(@" SELECT coalesce(operacja,'') FROM se_uprawnienia WHERE id_se_korespondencja=:_id::int8 AND (osoba=:osoba or osoba='.')");
SqlAddParameter("_id",_id);

SqlOpenQuery();
S = ReadSelect();
}
else
{
_id = GetToolStripValue("SED01","SED01_id_se_dziennik");
if(IsEmpty(_id))
 return;
SqlSetCommand(@" SELECT coalesce(operacja,'') FROM se_uprawnienia WHERE id_se_dziennik=:_id::int8 AND (osoba=:osoba or osoba='.') ");
SqlAddParameterT<long>("_id",_id);
SqlOpenQuery();
S = ReadSelect();
}
// A missing permission row stops the send, and so does an operation value of "P". Both cases set
// result to false before anything is sent.
if(!IsSelect)
{
ShowM("Brak uprawnień");
result=false;
return;
}
if(S[0]=="P")
{
ShowM("Edycja zablokowana w uprawnieniach");
result=false;
return;
}
T = ReadField2("id","status");
// Stops without a message when the current record has no id.
if(IsEmpty(T[0]))
 return;
if(mpn=="SEK01P")
{
// tty holds a comma-separated id list. Rows come back ordered by lporz.
s1="select id,coalesce(status,''),lporz from se_korespondencja_poz where id = any(string_to_array(:tty,',')::int8[]) order by lporz";

}
else
{
s1="select id,coalesce(status,''),lporz from se_dziennik_poz where id = any(string_to_array(:tty,',')::int8[]) order by lporz";
}
SqlSetCommand(s1);
SqlAddParameterT<string>("tty",ToString(tty));
SqlOpenQuery(2);
object R;
while(SqlRead(2,out R))
{
 bool do_temu=false;
 // Rows already marked "W" are sent again only when the question returns 6.
 if(((dynamic)R)[1]=="W")
 {
 k = ShowM("Wiadomość o numerze "+ToString(((dynamic)R)[2])+" była już wysłana czy mimo to  wysłać jeszcze raz ?","Komunikat",4,2);
	  if(k==6)
	 do_temu=true;

 }
 else
 do_temu=true;
	  if(do_temu)
	  {
	  SqlSetCommand(@" SELECT iksys.sekretariat_wyslij_seria(:_id::bigint,:_adresat::text,:_typ::character varying) ");
	  SqlAddParameter("_id",((dynamic)R)[0]);
SqlAddParameter("_typ",typ);
SqlAddParameterT<string>("_adresat",adresat);
		SqlOpenQuery();
	  S = ReadSelect();

GridRefresh(mpn,ToInt(((dynamic)R)[0]));
// Each row pairs a recipient directory (d.path, matched against the adresat id list) with a scan
// path. The file name taken by MyPathMyFile is appended to that directory.
SqlSetCommand(scan);
SqlAddParameter("id_poz",((dynamic)R)[0]);
SqlAddParameterT<string>("st",adresat);
	  SqlOpenQuery(1);
object path;
while(SqlRead(1,out path))
	  {
MyPathMyFile(((dynamic)path)[1]);
nowa_sciezka =((dynamic)path)[0] + MyFile;
		jest_plik=ExistsFile(nowa_sciezka);
		    // An existing file at the destination is never overwritten; the user is asked to
		    // rename it instead.
		    if(jest_plik)
		    {
		     ShowM("Plik "+ MyFile +" już istnieje w katalogu odbiorcy - zmień nazwę pliku");
			}
		    else
		    CopyFile(((dynamic)path)[1],nowa_sciezka);

}
      }
GridRefresh(mpn,ToInt(((dynamic)R)[0]));
}
// Which follow-up grids are refreshed depends on the same panel split.
if(mpn=="SEK01P")
{
GridRefresh("SEKOBIEG1");
GridRefresh("SEKOBIEG");
}
else
{
GridRefresh("SEKOBIEG2");
GridRefresh("SEKOBIEG");
}
}

public BSEK01PPXW()
{}
}
}
