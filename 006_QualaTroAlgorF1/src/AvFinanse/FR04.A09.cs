/*
 * Rejects a contractor change on a row whose id_ks_velsavik value is nonzero, then builds the
 * row's numer from its numer_lp value, month and year.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvFinanse
{
    public partial class FR04 : AlgorBase
    {
        public void A09()
        {
            Tr = (object[])ReadField2("id_ks_velsavik");
            TOld = ReadFieldOld("id_kontr_perso");
            T = (object[])ReadField("id_kontr_perso");
            // The message reads a nonzero value as an already posted row, so only then is the
            // pre-edit contractor compared with the current one.
            if (Tr[0] != 0)
            {
                if (!Equals(TOld[0], T[0]))
                {
                    ShowM("Nie można poprawiać pozycji zadekretowanych.", "Finanse", 0, 2);
                    result = false;
                }
            }
            RF = (object[])ReadField("numer_lp");
            // The year is read from the combo's first four characters and the month from the two
            // starting at index 5; ToInt turns "03" into 3.
            r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
            m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));
            dynamic[] idfirm = ReadView(":idfirm");
            rodz_faktur = ReadCombo("CBRODZODS");
            // For WPK the branch, "OD" and the invoice type lead the number, e.g. branch X, type
            // F, row 12 and month 3 give XODF/12/3/ followed by the year.
            if (idfirm[0] == "WPK")
            {
                dynamic[] idoddz = ReadView(":idoddz");
                numer = (((((((idoddz[0] + "OD") + rodz_faktur) + "/") + ToString(RF[0])) + "/") + ToString(m_kal)) + "/") + ToString(r_kal);
            }
            else
            {
                numer = (((ToString(RF[0]) + "/") + ToString(m_kal)) + "/") + ToString(r_kal);
            }
            SaveField("numer", numer);
        }
    }
}
