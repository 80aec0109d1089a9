/*
 * Reads two fields from opera and, when the first is "2" and the second is empty, sets result to
 * false and calls OpenKropki.
 */
using System.Windows.Forms; 
using QualaTro.Algor; 

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public partial class SR01POZ_id_mg_kpr : AlgorBase
    {
        private object new_cena1;

        // Program Główny
        public void A02()
        {
            TGr = ReadField("opera", "id_mg_kpr", "id_mg_velsavik");
            TGMr = ReadFieldMasterMaster2("rodzaj");

            if (TGr[0] == "2" && IsEmpty(TGr[1]))
            {
                result = false;

                OpenKropki();
            }
        }
    }
}
