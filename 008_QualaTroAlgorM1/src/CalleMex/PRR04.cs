/*
 * A00 switches on two PRR04 toolstrip entries, then saves the same two views that A01 saves alone.
 */
#region .NET
using System.Dynamic;
using QualaTro.Algor;
#endregion

#region namespace
namespace QualaTro.Algor.M1.CalleMex
{
#region class
public class PRR04:AlgorBase
{
#region A00
public void A00()
	{
	 SetToolStripValue("PRR04","PRR04_katownik",true);
	 SetToolStripValue("PRR04","PRR04_bortnica",true);

	 SaveView(":PRR04IDY",0);
	 SaveView(":PACZKI3IDZLEC",0);
	}
#endregion

#region A01
/// <summary>
/// Repeats only A00's view saves, leaving toolstrip values unchanged.
/// </summary>
public void A01()
	{
	 SaveView(":PRR04IDY",0);
	 SaveView(":PACZKI3IDZLEC",0);
	}
#endregion
}
#endregion
}
#endregion
