/*
 * Fills konto and sub1–sub8 from the sl_obiekt row whose id is held in id_sl_obiekt, then locks
 * sub1–sub8 against editing. When id_sl_obiekt is empty, it unlocks those columns instead and
 * leaves their values alone.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie
{
    public class DR01F_id_sl_obiekt : AlgorBase
    {
        public void A03()
        {
            TS = (object[])ReadField("id_sl_obiekt");

            if (!IsEmpty(TS[0]))
            {
                // The tabs joining the string pieces serve as whitespace, so FROM and WHERE stay
                // separate from the column list.
                SqlSetCommand(
                    "SELECT konto,sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8" +
                    "\tFROM sl_obiekt" +
                    "\tWHERE id = :ido", 0);

                SqlAddParameter("ido", TS[0]);
                SqlOpenQuery(0);

                // OB holds the columns in SELECT order: OB[0] is konto and OB[1]–OB[8] are
                // sub1–sub8.
                OB = (object[])ReadSelect(0);

                SaveField("konto",OB[0], "sub1",OB[1], "sub2",OB[2], "sub3",OB[3], "sub4",OB[4], "sub5",OB[5], "sub6",OB[6], "sub7",OB[7], "sub8",OB[8]);

                // Locking keeps these columns equal to the values just copied from sl_obiekt.
                EnableColumn("sub1", false);
                EnableColumn("sub2", false);
                EnableColumn("sub3", false);
                EnableColumn("sub4", false);
                EnableColumn("sub5", false);
                EnableColumn("sub6", false);
                EnableColumn("sub7", false);
                EnableColumn("sub8", false);
            }
            else
            {
                EnableColumn("sub1", true);
                EnableColumn("sub2", true);
                EnableColumn("sub3", true);
                EnableColumn("sub4", true);
                EnableColumn("sub5", true);
                EnableColumn("sub6", true);
                EnableColumn("sub7", true);
                EnableColumn("sub8", true);
            }
        }
    }
}
