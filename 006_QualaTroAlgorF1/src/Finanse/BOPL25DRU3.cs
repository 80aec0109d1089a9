/*
 * Both actions read the panel's id, pass it to LargeObjectSave under a fixed key, then refresh the
 * grid for that id.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.F1.Finanse
{
public class BOPL25DRU3: AlgorBase
{
public void A00()
{
panelName = PanelName();
T = ReadField("id");
// An empty id skips both the save and the refresh.
if(!IsEmpty(T[0])) 
{
LargeObjectSave("wpx_oplaty_notaods",T[0],"",-1,true);
GridRefresh(panelName,T[0]);
}
}
public void A01()
{
panelName = PanelName();
T = ReadField("id");
if(!IsEmpty(T[0])) 
{
LargeObjectSave("wpx_oplaty_wezwanie",T[0],"",-1,true);
GridRefresh(panelName,T[0]);
}
}
}
}
