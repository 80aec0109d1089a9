/*
 * A00 only calls Test with the argument 1.
 */
namespace QualaTro.Algor.A1{
internal class TEST : AlgorBase{
public void A00()
{
Test(1);
}
}}
