/*
 * Reads data_od and data_do; if both are non-empty and DN[1] is less than DN[0], calls ShowM and
 * sets result to false.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR01D4C_data_do : AlgorBase
    {
public void A02()
{
  DN = (object[])ReadField("data_od","data_do");
  if ( !IsEmpty(DN[1]) && !IsEmpty(DN[0]) && DN[1] <DN[0] )
  {
   ShowM("'Data do' nie może być wcześniejsza od 'Data od'","Komunikat",0,3);
   result = false;
  }
}
    }
}
