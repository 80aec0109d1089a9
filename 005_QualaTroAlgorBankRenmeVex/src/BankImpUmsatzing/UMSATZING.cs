/*
 * UMSATZING extends AlgorBase as a partial class and adds a parameterless constructor that only
 * invokes the base constructor.
 */
using System.Windows;
using QualaTro.Algor;
using QualaTro.Algor.BankRenmeVex;

namespace QualaTro.Algor.BankRenmeVex.BankImpUmsatzing
{
  public partial class UMSATZING : AlgorBase
  {
    public UMSATZING () : base () {}
  } // class UMSATZING
} // namespace QualaTro.Algor.BankRenmeVex.BankImpUmsatzing
