/*
 * Checks whether the Slownik1 lookup for pdz20's first element equals that element as an integer.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.P1.IxbeNia
{
public class HR04BZ_pdz20 : AlgorBase
{
public void A02()
{
T=(object[])ReadField2("pdz20");
s=DTVRead("Slownik1",ToString(T[0]),2);
result=ToInt(s)==ToInt(T[0]);
}
}
}
