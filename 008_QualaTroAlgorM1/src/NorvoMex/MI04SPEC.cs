namespace QualaTro.Algor.M1.NorvoMex
{
    using QualaTro.Algor;
    using System.Data.Common;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Dynamic;
    using System.Linq.Expressions;
    using System.Windows.Forms;

    public class MI04SPEC : AlgorBase
    {
        public void A01()//Przed otworem Detalu
        {//Spec1
            GridRefresh("MI04SPEC");
            // T[0] is rok and T[1] is grupa, in the order the names are passed. The parameters
            // below depend on that order.
            T = (object[])ReadFieldMaster2("rok", "grupa"); //Pobierz wartost rok, grupa z wczytanego wiersza mastera
            SqlSetCommand(" SELECT roznice_dopisano,b_cena3 FROM mg_grupy_inw WHERE rok=:_rok AND grupa=:_grupa ");
            SqlAddParameter("_rok", T[0]);
            SqlAddParameter("_grupa", T[1]);
            SqlOpenQuery();                                //wykonaj zapytanie
            // DOPISANO is kept on the instance for A04, A06 and A11. Index 0 is roznice_dopisano
            // and index 1 is b_cena3, following the SELECT column order.
            DOPISANO = (object[])ReadSelect();
            if (!DOPISANO[1]) HideColumn("cena3", true);
            else HideColumn("cena3", false);
        }//Spec1

        /// <summary>
        /// Same query and column handling as A01, but without GridRefresh.
        /// </summary>
        public void A03()//TEST - Przed otworem Detalu
        {//Spec1
            T = (object[])ReadFieldMaster2("rok", "grupa"); //Pobierz wartost rok, grupa z wczytanego wiersza mastera
            SqlSetCommand(" SELECT roznice_dopisano,b_cena3 FROM mg_grupy_inw WHERE rok=:_rok AND grupa=:_grupa ");
            SqlAddParameter("_rok", T[0]);
            SqlAddParameter("_grupa", T[1]);
            SqlOpenQuery();                                //wykonaj zapytanie
            DOPISANO = (object[])ReadSelect();
            if (!DOPISANO[1]) HideColumn("cena3", true);
            else HideColumn("cena3", false);
        }//Spec1

        public void A04()//Przed zapisem detalu - edytacja  //Spec1
        {//Spec2
            TId = ReadFieldMaster2("rok") as object[]; //Pobierz wartost rok z wczytanego wiersza mastera
            m = ToInt(mc);
            // The archive check is per module "M1", year from the master row and month m.
            TN = RMArchiw("M1", ToInt(TId[0]), m);
            // The two checks are separate ifs, not else-if. An archived year with posted
            // differences shows both messages, and result stays false.
            if (ToBool(TN))                                //czy rok archiwalny
            {
                ShowM("Rok archiwalny - dodawanie niemożliwe!!", "Magazyn", 0, 2);
                result = false;                            //nie kontynuuj edytacji
            }
            // This reuses DOPISANO read when the detail was opened and does not query again. It
            // reflects the group's state at that moment and needs A01 or A03 to have run first.
            if (ToBool(DOPISANO[0]))                       //dopisano
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Magazyn", 0, 2);
                result = false;                            //nie kontynuuj edytacji
            }
        }//Spec2

        public void A06()//Przed poprawą detalu - edytacja  //Spec1
        {//Spec2
            TId = ReadFieldMaster2("rok") as object[]; //Pobierz wartost rok z wczytanego wiersza mastera
            m = ToInt(mc);
            TN = RMArchiw("M1", ToInt(TId[0]), m);
            if (ToBool(TN))                                //czy rok archiwalny
            {
                ShowM("Rok archiwalny - poprawa niemożliwa!!", "Magazyn", 0, 2);
                result = false;                            //nie kontynuuj edytacji
            }
            // Same stale-state rule as in A04: the posted flag comes from the last detail open.
            if (ToBool(DOPISANO[0]))                       //dopisano
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Magazyn", 0, 2);
                result = false;                            //nie kontynuuj edytacji
            }
        }//Spec2

        public void A11()//Przed kasowaniem detalu - edytacja  //Spec1
        {//Spec2
            TId = ReadFieldMaster2("rok") as object[]; //Pobierz wartost rok z wczytanego wiersza mastera
            m = ToInt(mc);
            TN = RMArchiw("M1", ToInt(TId[0]), m);
            if (ToBool(TN))                                //czy rok archiwalny
            {
                ShowM("Rok archiwalny - kasowanie niemożliwe!!", "Magazyn", 0, 2);
                result = false;                            //nie kontynuuj edytacji
            }
            // Deletion is blocked by the same posted flag, read when the detail was opened.
            if (ToBool(DOPISANO[0]))                       //dopisano
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Magazyn", 0, 2);
                result = false;                            //nie kontynuuj edytacji
            }
        }//Spec2
    }
}//namespace
