/*
 * Tests field pdz20's first element against the value DTVRead returns for it from Slownik1.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
public
	class HR04V2BZ_pdz20:AlgorBase
		{
public void A02()
{
T = (object[])ReadField2(@"pdz20");
s = DTVRead("Slownik1", ToString(T[0]), 2);
// Both sides are compared as integers.
result = (ToInt(s) == ToInt(T[0]));
}}}
