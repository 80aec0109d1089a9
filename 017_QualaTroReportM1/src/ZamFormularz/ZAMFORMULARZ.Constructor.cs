/*
 * Gives the report class a public parameterless constructor that adds no setup of its own.
 */
using System.Dynamic;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;


namespace QualaTro.Report.M1.ZamFormularz
{
	public partial class ZAMFORMULARZ: ReportBase
	{
		public ZAMFORMULARZ () {}
	}
	
}
