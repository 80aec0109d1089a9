/*
 * Holds small algorithm classes built on AlgorBase, each with A03 as its entry point. Eight sub
 * classes each set the inherited my_sub to their own suffix and then run the shared "COMBOSUB"
 * algorithm with argument 2. One edit class numbers a new price row by querying the current
 * highest lporz in its price list. The other edit class only hands off to another algorithm.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.CvMagazyn
{
#region sub class1
    public class MR01SPEC_sub1 : AlgorBase
    {
            public void A03() { 
                // my_sub is set before RunAlgor, so the COMBOSUB run starts with this class's
                // suffix; the other seven classes differ only in that suffix.
                my_sub=":sub1";RunAlgor("COMBOSUB",2);
            }
    }
#endregion
#region sub class2
    public class MR01SPEC_sub2 : AlgorBase
    {
            public void A03() { 
                my_sub=":sub2";RunAlgor("COMBOSUB",2);
            }
    }
#endregion
#region sub class3
    public class MR01SPEC_sub3 : AlgorBase
    {
            public void A03() { 
                my_sub=":sub3";RunAlgor("COMBOSUB",2);
            }
    }
#endregion
#region sub class4
    public class MR01SPEC_sub4 : AlgorBase
    {
            public void A03() { 
                my_sub=":sub4";RunAlgor("COMBOSUB",2);
            }
    }
#endregion
#region sub class5
    public class MR01SPEC_sub5 : AlgorBase
    {
            public void A03() { 
                my_sub=":sub5";RunAlgor("COMBOSUB",2);
            }
    }
#endregion
#region sub class6
    public class MR01SPEC_sub6 : AlgorBase
    {
            public void A03() { 
                my_sub=":sub6";RunAlgor("COMBOSUB",2);
            }
    }
#endregion
#region sub class7
    public class MR01SPEC_sub7 : AlgorBase
    {
            public void A03() { 
                my_sub=":sub7";RunAlgor("COMBOSUB",2);
            }
    }
#endregion
#region sub class8
    public class MR01SPEC_sub8 : AlgorBase
    {
            public void A03() { 
                my_sub=":sub8";RunAlgor("COMBOSUB",2);
            }
    }
#endregion
#region edit class9
    public class MR01SPECCEN_id_mg_cennik : AlgorBase
    {
        public void A03() 
        { 
            TN = ReadField("id_mg_cennik");
            // coalesce turns an empty price list into 0+1 = 1; if the highest lporz is 4, the
            // result is 5.
            SqlSetCommand(" SELECT coalesce(max(lporz),0)+1 FROM mg_ceny WHERE id_mg_cennik=:idd ");
            // The first value read from id_mg_cennik filters the query through :idd.
            SqlAddParameter("idd",TN[0]);
            SqlOpenQuery();
            TLp = ReadSelect();
            // The single selected value becomes the row's order number.
            SaveField("lporz",TLp[0]);
        }
    }
#endregion
#region edit class17
    public class MR01SPECCOPYK__kodkk : AlgorBase
    {
        public void A03() { 
            // No logic of its own; all work happens in the named algorithm.
            RunAlgor("BMR01SPECCOPYARUN");
        }
     }
#endregion
}
