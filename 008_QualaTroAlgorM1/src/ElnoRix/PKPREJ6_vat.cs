/*
 * Sums the netto and vat fields through the base class and saves the total as brutto.
 */
using System;
using System.Windows.Forms;
using worker = QualaTro.Algor.M1;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.ElnoRix
{
public class PKPREJ6_vat : AlgorBase
{

public void A03()
{
base.T = (Object[])base.ReadField2(new String[]{"netto", "vat"});
base.brutto = T[0] + T[1];
SaveField("brutto", this.brutto);
}
}
}
