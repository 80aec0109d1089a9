/*
 * Shows either the net or the gross price columns for equipment and services, chosen by the master
 * record's netto_brutto field: "B" shows the gross-entry columns, and any other value shows the
 * net-entry columns.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.LorriNix
{
    public class SS12SPEC : AlgorBase
    {

		/// <summary>
		/// Sprzet i usługi netto brutto
		/// </summary>
		public void A01()
		{
            TGr = (object[])ReadFieldMaster2("netto_brutto");
            if (TGr[0] == "B")
            {
                HideColumn("cena_wpr_netto", true);
                HideColumn("cena_netto_z_vat", true);
                HideColumn("cena_wpr_brutto", false);
                HideColumn("cena_brutto_bez_vat", false);
            }
            else
            {
                // Any value other than "B", empty included, falls back to the net-entry layout.
                HideColumn("cena_wpr_netto", false);
                HideColumn("cena_netto_z_vat", false);
                HideColumn("cena_wpr_brutto", true);
                HideColumn("cena_brutto_bez_vat", true);
            }
		}
    }
}
