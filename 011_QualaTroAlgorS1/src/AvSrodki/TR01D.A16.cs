/*
 * When the panel name is TR01DS, A16 looks up the document type's opera code and, for codes MT and
 * MO, shows a message and sets result to false.
 */
using System.Linq;

namespace QualaTro.Algor.S1.AvSrodki
{
    public partial class TR01D : AlgorBase
    {
        public void A16()
        {
            if (SpecPanelName == "TR01DS")
            {
                R = (object[])ReadField("id_st_typdow");
                // Query slot 0 takes its id from the first element of the field read above, so R
                // must carry the type id at index 0.
                SqlSetCommand("select opera from st_typdow where id=:_id", 0);
                SqlAddParameter("_id", R[0]);
                SqlOpenQuery(0, null);
                VELSAVIK = (object[])ReadSelect(0);
                // Only the first column of the selected row is compared.
                if (VELSAVIK[0] == "MT" || VELSAVIK[0] == "MO")
                {
                    ShowM("Dla tego dokumentu specyfikacja nie jest dostępna", 
                        "Komunikat", 0, 2);
                    result = false;
                };
            };
        }

    }
}
