/*
 * Passes the PKPS09UB_data_od value from the PKPS09UB tool strip, with 3, to RunAlgor.
 */
using System.Windows.Forms;
using worker = QualaTro.Algor.M1;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.ElnoRix
{
public class PKPS09UB_data_do : AlgorBase
{

public void A03()
{
RunAlgor(GetToolStripValue("PKPS09UB","PKPS09UB_data_od"),3);
}
}
}
