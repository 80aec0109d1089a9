/*
 * Declares five private object-typed fields on the SITSPRZET2 report class, which derives from
 * ReportBase.
 */
using System.Drawing.Printing;
using QualaTro.Algor;
using System.Windows.Forms;

#nullable enable

namespace QualaTro.Report.M1.SprzetTransport2;

public partial class SITSPRZET2 : ReportBase
{
	/// <summary>
	/// Typed as object, so any use needing a specific type requires a cast.
	/// </summary>
	private object TdaneSum,
	               TdaneSumA;

	private object TspSum,
	               TspSumA,
	               TTRaz;
}
