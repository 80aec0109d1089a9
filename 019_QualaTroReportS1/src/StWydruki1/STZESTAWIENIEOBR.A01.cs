/*
 * Turns one record held in the t1 array into report rows through DTVAdd. Some firm and group
 * combinations first get a "DTD" row, whose label is chosen from t1[15] or t1[16] based on the
 * group code in t1[2] and the firm in idfirm. Every record then gets a "DT" row labelled by t1[2]
 * and a "DTA" row labelled "Razem". Every row passes the same values (t1[3], t1[2] and t1[4]
 * through t1[9]), so t1 needs at least ten entries, and seventeen when a ZUP branch reads t1[16].
 */
namespace QualaTro.Report.S1.StWydruki1
{
    using QualaTro.Algor;


    public partial class STZESTAWIENIEOBR : ReportBase
    {
        /// <summary>
        /// Reads t1 and idfirm, writes naz, and calls DTVAdd two or three times per call, always in
        /// the order DTD, DT, DTA.
        /// </summary>
        public void A01()
        {
            // Only firm PEC with group 9 reaches this branch; subgroup codes 10, 30, 31, 32 and 40
            // in t1[15] each map to their own label.
            if (this.t1[2] == "9" && this.idfirm == "PEC")
            {
                if (this.t1[15] == "10")
                {
                    this.naz = "Koszty zakończonych prac rozwojowych 10";
                }
                else
                {
                    if (this.t1[15] == "30")
                    {
                        this.naz = "Inne wartości niematerialne 30";
                    }
                    else
                    {
                        if (this.t1[15] == "31")
                        {
                            this.naz = "Oprogramowanie 31";
                        }
                        else
                        {
                            if (this.t1[15] == "32")
                            {
                                this.naz = "Licencje 32";
                            }
                            else
                            {
                                if (this.t1[15] == "40")
                                {
                                    this.naz = "Przydział uprawnień do emisji CO2 40";
                                }
                            }
                        }
                    }
                }
                // The DTD row carries the chosen label followed by the same t1 values as the DT
                // and DTA rows.
                this.DTVAdd("DTD", this.naz,
                    this.t1[3],
                    this.t1[2],
                    this.t1[4],
                    this.t1[5],
                    this.t1[6],
                    this.t1[7],
                    this.t1[8],
                    this.t1[9]);
            }
            else if (this.t1[2] == "8" && this.idfirm == "ZUP")
            {
                // For ZUP group 8 the split is on t1[16]: "808" gives the low-value label, and any
                // other value, such as "801", falls to "Wysokocenne 8".
                if (this.t1[16] == "808")
                {
                    this.naz = "Niskocenne 808";
                }
                else
                {
                    this.naz = "Wysokocenne 8";
                }
                this.DTVAdd("DTD", this.naz,
                    this.t1[3],
                    this.t1[2],
                    this.t1[4],
                    this.t1[5],
                    this.t1[6],
                    this.t1[7],
                    this.t1[8],
                    this.t1[9]);
            }
            else if (this.t1[2] == "0" && this.idfirm == "ZUP")
            {
                // Same two-way split for ZUP group 0: exactly "0" in t1[16] gives Grunty, anything
                // else WNiP.
                if (this.t1[16] == "0")
                {
                    this.naz = "Grunty 0";
                }
                else
                {
                    this.naz = "WNiP 00";
                }
                this.DTVAdd("DTD", this.naz,
                    this.t1[3],
                    this.t1[2],
                    this.t1[4],
                    this.t1[5],
                    this.t1[6],
                    this.t1[7],
                    this.t1[8],
                    this.t1[9]);
            }


            // Runs for every record, whichever branch above ran or if none did, using the group
            // code itself as the label.
            this.DTVAdd("DT", this.t1[2],
                this.t1[3],
                this.t1[2],
                this.t1[4],
                this.t1[5],
                this.t1[6],
                this.t1[7],
                this.t1[8],
                this.t1[9]);

            // Also runs for every record, all under the single label "Razem".
            this.DTVAdd("DTA", "Razem",
                this.t1[3],
                this.t1[2],
                this.t1[4],
                this.t1[5],
                this.t1[6],
                this.t1[7],
                this.t1[8],
                this.t1[9]);
        }

    }
}
