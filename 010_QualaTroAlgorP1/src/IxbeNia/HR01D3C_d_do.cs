/*
 * Fails validation when field d_do holds a value earlier than field d_od.
 */
using QualaTro.Algor;



namespace QualaTro.Algor.P1.IxbeNia
{
	 public  class HR01D3C_d_do : AlgorBase
	 {

		 
		 public void A02()
		 {
			 DN = ReadField("d_od", "d_do");
			 // Skips the check if either value is empty; equal values pass because the comparison
			 // is strict.
			 if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]) && (DN[1] < DN[0]))
			 {
                 ShowM("'Data do' nie może być wcześniejsza od 'Data od'", zL1: 3);
                 result = false;
			 }
		 }

	 }
}
