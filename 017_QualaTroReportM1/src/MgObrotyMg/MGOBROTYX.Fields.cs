/*
 * Declares the report's fields, each typed object or dynamic, so the compiler can check the type
 * of none of them.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgObrotyMg
{
    public partial class MGOBROTYX : ReportBase
    {
        object War1N, War2N, War1S, War2S, c_sort, c_field, c_group, licz1, licz2, licz3;
        object i_indek, i1_indek, i2_indek, i1_nazwa, i2_nazwa, i1_jmiar, i2_jmiar, i1_typdo, i2_typdo;
        /// <summary>
        /// Members and operators used on these dynamic fields bind only at run time, so a wrong
        /// member name fails only when that line runs.
        /// </summary>
        dynamic i1_rejestr, i2_rejestr, i1_rokmc, i2_rokmc, TR1, TR2, TR3, TKumul2;
        object i1_seryjny, i1_nr_seryjny, i2_nr_seryjny, i1_skrot, i2_skrot;
        object i1_d_waznosci, i2_d_waznosci, i1_nip, i2_nip;
        object i1_numer, i2_numer;
        object i1_magazyn, i2_magazyn, i1_nr_faktury, i2_nr_faktury;
        dynamic b_analit, i_ilosc, i_sprz, i_koszt, i_zysk, i_marza;
        dynamic tMarza1, tMarza2, tMarza3, tMarza;
    }
}
