/*
 * A00 only opens the SR01ZAL panel, passing an empty string as the second argument, and does
 * nothing else.
 */
using Microsoft.CSharp;
using QualaTro.Algor.F1;
using QualaTro.Algor;
using App = System.Windows.Forms.Application;
using MB = System.Windows.Forms.MessageBox;
using MBB = System.Windows.Forms.MessageBoxButtons;
using MBI = System.Windows.Forms.MessageBoxIcon;
using DR = System.Windows.Forms.DialogResult;
using Control = System.Windows.Forms.Control;
using Keys = System.Windows.Forms.Keys;

namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BSR01ZAL: AlgorBase
	{
		public void A00() { ShowPanel("SR01ZAL", ""); }
	}
}
