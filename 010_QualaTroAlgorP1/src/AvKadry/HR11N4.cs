
/*
 * Handlers for the HR11N4 grid: two refresh it, and two reject editing or deleting a row whose
 * id_kurch field holds a value, with a message pointing the user to absences.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class HR11N4 : AlgorBase
    {
        public void A01  ()  
        {
            GridRefresh("HR11N4");
        }

        public void A06 ()
        {
            // ReadField returns an array, and only its first element is checked.
            TDane1 = (object[])ReadField("id_kurch");

            if (!IsEmpty(TDane1[0]))
            {
                ShowM("Tej pozycji nie można poprawiać - poprawa możliwa jest w nieobecnościach", "Kadry", 0, 2);

                // result is set to false only for such rows; when id_kurch is empty it is left
                // unchanged.
                result = false;
            }
        }
        public void A11 ()
        {
            TDane1 = (object[])ReadField("id_kurch");

            // Same id_kurch check as the edit handler, applied before deletion.
            if (!IsEmpty(TDane1[0]))
            {
                ShowM("Tej pozycji nie można kasować - poprawa możliwa jest w nieobecnościach", "Kadry", 0, 2);

                result = false;
            }
        }
        public void A31  ()  
        {
            GridRefresh("HR11N4");
        }
    }
}
