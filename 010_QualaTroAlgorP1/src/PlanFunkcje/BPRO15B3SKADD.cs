/*
 * Declares an AlgorBase subclass that adds no members of its own.
 */
namespace QualaTro.Algor.P1.PlanFunkcje
{
public class BPRO15B3SKADD:AlgorBase
{

}
}
