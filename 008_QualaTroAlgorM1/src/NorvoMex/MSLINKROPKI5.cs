/*
 * Fills a record from its master's id_mg_magazyny value. A04 stops with a message and result false
 * when that value is empty. A09 reads id_mg_aslin from the matching mg_magazyny row and saves it.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    // Dodaj
    // Zmień
    public class MSLINKROPKI5 : AlgorBase
    {
        public void A04()
        {



            MAG = (object[])(ReadFieldMaster("id_mg_magazyny"));


            if ((IsEmpty(MAG[0])))
            {

                ShowM("Przed dodaniem rekordu wybierz magazyn", "Komunikat");
                result = false;
                return;
            }


        }

        public void A09()
        {

            MAG = (object[])(ReadFieldMaster("id_mg_magazyny"));



            // Skipping when empty keeps an empty value out of the :_id query parameter.
            if (!(IsEmpty(MAG[0])))
            {


                SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id=:_id", 0);
                SqlAddParameterT<long>("_id", MAG[0]);
                SqlOpenQuery(0, null);

                ASLIN = (object[])(ReadSelect(0));
                SaveField("id_mg_aslin", ASLIN[0]);

            }


        }
    }
}
