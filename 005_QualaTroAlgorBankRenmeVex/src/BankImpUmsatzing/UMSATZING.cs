using System.Windows.Controls;
using System.Windows;
using iTextSharp.text;
using iTextSharp.text.pdf;
using QualaTro.Data;
using QualaTro.Algor;
using QualaTro.Algor.Modls;
using QualaTro.Algor.BankRenmeVex;
using QualaTro.Algor.Utl;

namespace QualaTro.Algor.BankRenmeVex.BankImpUmsatzing
{
  public partial class UMSATZING : AlgorBase
  {
    /// <summary>
    /// Adds no setup of its own; everything an instance starts with comes from the parameterless
    /// AlgorBase constructor.
    /// </summary>
    public UMSATZING () : base () {}
  } // class UMSATZING
} // namespace QualaTro.Algor.BankRenmeVex.BankImpUmsatzing
