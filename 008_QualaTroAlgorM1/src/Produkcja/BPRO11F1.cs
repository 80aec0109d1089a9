/*
 * Joins the two values from ReadField through a database query and opens the resulting path,
 * unless it is empty.
 */
using System.Data.OleDb;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.Produkcja {
public class BPRO11F1:AlgorBase {
public void A00() {
T = ReadField("path_folder","nazwa_pliku");
// The joining is done in SQL, with a separator character between t1 and t2.
SqlSetCommand("select :t1||chr(92)||:t2 ",0);
SqlAddParameterT<string>("t1",T[0]);
SqlAddParameterT<string>("t2",T[1]);
SqlOpenQuery();
KOM = ReadSelect();
sciezka=KOM[0];
// An empty result skips OpenFile.
if(IsEmpty(sciezka)) return;
OpenFile(sciezka);
}
}}
