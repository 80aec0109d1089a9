/*
 * Fills the warehouse and inventory-date fields from the first inventory-group row matching the
 * entered year and group.
 */
using QualaTro.Algor;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MI02_grupa : AlgorBase
    {
        public void A03()
        {
            TGr = ReadField(new string[] { "rok", "grupa" });

            // The lookup runs only when a group is entered; an empty year is not checked here.
            if (!IsEmpty(TGr[1]))
            {
                // The subquery turns the stored warehouse id into its name.
                SqlSetCommand(" SELECT (select magazyn from mg_magazyny where id=mg_grupy_inw.id_mg_magazyny),d_inw from mg_grupy_inw WHERE rok=:_r and grupa=:_g limit 1 ",0);

                SqlAddParameter("_r", TGr[0]);
                SqlAddParameter("_g", TGr[1]);

                SqlOpenQuery(0, null);

                TSl = ReadSelect(0);
                
                SaveField("magazyn", TSl[0], "d_inw", TSl[1]);
                
            }


        }


    }
}
