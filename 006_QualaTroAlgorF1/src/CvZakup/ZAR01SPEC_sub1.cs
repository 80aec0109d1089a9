/*
 * Defines eight AlgorBase subclasses whose A03 methods differ only in the suffix they assign to
 * the inherited my_sub field, ":sub1" through ":sub8", before each calls the inherited RunAlgor
 * with "COMBOSUB" and 2.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.CvZakup
{
    public  class ZAR01SPEC_sub1 : AlgorBase
     {

        public void A03()
        {

            // The suffix is assigned before RunAlgor is called, so any use of my_sub during that
            // call sees this class's value.
            my_sub=":sub1";
            RunAlgor("COMBOSUB", 2);
        }
     } 
    public class ZAR01SPEC_sub2 : AlgorBase
     {

        public void A03()
        {

            my_sub=":sub2";
            RunAlgor("COMBOSUB", 2);
        }
     } 
    public class ZAR01SPEC_sub3 : AlgorBase
     {

        public void A03()
        {

            my_sub=":sub3";
            RunAlgor("COMBOSUB", 2);
        }
     } 

    public class ZAR01SPEC_sub4 : AlgorBase
     {

        public void A03()
        {

            my_sub=":sub4";
            RunAlgor("COMBOSUB", 2);
        }
     } 
    public class ZAR01SPEC_sub5 : AlgorBase
     {

        public void A03()
        {

            my_sub=":sub5";
            RunAlgor("COMBOSUB", 2);
        }
     } 
    public class ZAR01SPEC_sub6 : AlgorBase
     {

        public void A03()
        {

            my_sub=":sub6";
            RunAlgor("COMBOSUB", 2);
        }
     } 
    public class ZAR01SPEC_sub7 : AlgorBase
     {

        public void A03()
        {

            my_sub=":sub7";
            RunAlgor("COMBOSUB", 2);
        }
     } 
    public class ZAR01SPEC_sub8 : AlgorBase
     {

        public void A03()
        {

            // The steps are the same as in the other seven classes, and only the ":sub8" suffix
            // differs.
            my_sub=":sub8";
            RunAlgor("COMBOSUB", 2);
        }
     } 
}
