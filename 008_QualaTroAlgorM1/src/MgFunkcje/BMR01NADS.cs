using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
    // Funkcje/BMR01NADS
    public class BMR01NADS : AlgorBase
    {
        /// <summary>
        /// Opens the notes panel only when the master record has an id, otherwise shows a message
        /// that no document record exists.
        /// </summary>
        public void A00() // Hit00
        {
            T = ReadFieldMaster("id");
			if (!IsEmpty(T[0]))
            {   
				ShowPanel("MR01NADS"); // Dodaj nadruki/opisy na obrazie operacji
				return;
            }
			ShowM("Brak rekordu dowodu."); // Komunikat
        }
    }
}
