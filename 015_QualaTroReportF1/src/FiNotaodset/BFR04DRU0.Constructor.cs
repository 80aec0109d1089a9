/*
 * Declares the report class BFR04DRU0 as a ReportBase subclass with an empty public constructor.
 */
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Microsoft.CSharp;

using QualaTro;
using QualaTro.Algor;

#pragma warning disable 219   // unused variables are OK

namespace QualaTro.Report.F1.FiNotaodset
{
	public partial class BFR04DRU0 : ReportBase
	{

		/// <summary>
		/// Adds no setup of its own; ReportBase's parameterless constructor still runs implicitly
		/// first.
		/// </summary>
		public BFR04DRU0()
		{
		}

	}
}
