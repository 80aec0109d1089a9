/*
 * A01 only calls Edytuj with true, and has no other logic.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.P1.GalroNix{
public class PA18B1 : AlgorBase{
public void A01(){Edytuj(true);}
}
}
