/*
 * Several AlgorBase subclasses supply numbered handler methods that set toolbar state, refresh
 * named grids, save view values, check a prerequisite or pick a report and printer. The classes
 * share no state with each other and act only through inherited members.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    using QualaTro.Algor;
    using System.Windows.Forms;


    public class KSOSKONTAKT : AlgorBase
    {
        public void A04() 
        {
            // The single requested field comes back as an array stored in the inherited T, so T[0]
            // holds its value.
            T = (object[])ReadFieldMasterMaster(new string[]{"id_kontr_perso"});

            // If that value is empty, a message is shown and result becomes false; otherwise
            // result is left unchanged.
            if(IsEmpty(T[0])) 
            {
                ShowM("Nie można dodawać osoby do kontaktu. Najpierw wybierz kontraheta.","Oferty",0,2);result = false;
            }
        }

        public void A10() 
        {

        }
    }

    
    
    
    public class MR01SPECZLE : AlgorBase
    {
        public void A00() {SetToolStripIndex(0,7,5);}
        public void A01() {SetToolStripValue("MR01SPECZLE_find",(object)"");}
        /// <summary>
        /// Runs the find algorithm only when the inherited Combo equals "CBZLE".
        /// </summary>
        public void A13() {if(Combo== "CBZLE"){RunAlgor("MR01SPECZLE_find",3);}}
    }
    
    public class PACZKI2 : AlgorBase
    {
        public void A00()
        {
            SetToolStripIndex(0,9,7);
            // Both view values are reset to zero.
            SaveView(":PRR04IDY",(object)0);
            SaveView(":PACZKI3IDZLEC",(object)0);
        }
        
        public void A01()
        {
            GridRefresh("PACZKI2");
            GridRefresh("PACZKI2POZ");
            GridRefresh("PACZKI2SPEC");
        }
        
        public void A02()
        {
            GridRefreshMyForm("PRR04");
        }
        
        /// <summary>
        /// Refreshes the same three grids as A01, in the same order.
        /// </summary>
        public void A33()
        {
            GridRefresh("PACZKI2");
            GridRefresh("PACZKI2POZ");
            GridRefresh("PACZKI2SPEC");
        }
    }
    
    public class PACZKI2POZ : AlgorBase
    {
        public void A00()
        {
            SetToolStripValue("PACZKI2POZ", "PACZKI2POZ_katownik", true);
            SetToolStripValue("PACZKI2POZ", "PACZKI2POZ_bortnica", true);
        }
        
        public void A01()
        {
            GridRefresh("PACZKI2POZ");
        }
        public void A37()
        {
            // Sets the report and printer names in inherited fields; PACZKI2SPEC's A37 sets the
            // same pair.
            raportDruk = "KODYQR";
            drukarkaName="TSC TA210";
        }    
    }
    
    public class PACZKI2SPEC : AlgorBase
    {
        public void A01()
        {
            GridRefresh("PACZKI2SPEC");
        }
        public void A37()
        {
            raportDruk = "KODYQR";
            drukarkaName="TSC TA210";
        }    
    }
}
