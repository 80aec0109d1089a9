/*
 * Reads cena1w and master field kurs, multiplies their first elements, and saves the product as
 * cena1.
 */
using QualaTro.Algor;
using Telbetix;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.CyvoDor
{
public class OR02NAPSPEC_cena1w : AlgorBase
{
public void A03()
{
TCen = (object[])ReadField2("cena1w");
TKurs = (object[])ReadFieldMaster2("kurs");
c = TCen[0] * TKurs[0];
SaveField("cena1", c);
}
}
}
