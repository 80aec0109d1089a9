/*
 * Checks whether the Slownik1 lookup for pdz2's first element equals that element as an integer.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.P1.IxbeNia
{
public class HR04BZ_pdz2 : AlgorBase
{
public void A02()
{
T=(object[])ReadField2("pdz2");
s=DTVRead("Slownik1",ToString(T[0]),2);
result=ToInt(s)==ToInt(T[0]);
}
}
}
