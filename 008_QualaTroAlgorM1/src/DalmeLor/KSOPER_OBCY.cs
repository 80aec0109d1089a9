/*
 * Before a record is added, A04 reads id_kontr_perso from the master record and, if it is empty,
 * shows a warning and sets result to false.
 */
namespace QualaTro.Algor.M1.DalmeLor
{
    public class KSOPER_OBCY : AlgorBase
    {
        public void A04()
        {
            this.T = (object[])base.ReadFieldMaster(new string[] { "id_kontr_perso" });
            // One field name was requested, so its value is at index 0.
            if (IsEmpty(this.T[0]))
            {
                base.ShowM("Uwaga !!! Nie można dodać rekordu.\n Nie wypełniony kontrahent na główce.", "Komunikat", 0, 3);
                base.result = false;
            }
        }
    }
}
