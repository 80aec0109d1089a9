/*
 * Draws two text rows of bank and payment details at the current y, blanking the bank fields when
 * the account repeats, then moves y below both rows.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.FaktRtfy
{
    public partial class GFAKTURARTF : ReportBase
        {
        public void A33()
            {

        // rach_bank holds the last account drawn, so a repeated account clears all four bank
        // fields in DFT and prints empty.
        if (rach_bank == DFT["rach_bank_w"])
            {
            DFT["rach_bank_w"] = "";
            DFT["bank_opis_w"] = "";
            DFT["bank_swift_w"] = "";
            DFT["bank_adres_w"] = "";
            }
        else 
            rach_bank = DFT["rach_bank_w"];

        yMaxDraw = 0; Draw("STR", DFT["rach_bank_w"], "Verdana", 9, 1, 0, 0, 0, x_left, y, 0);
        if (!IsEmpty(DFT["t_platnosci"]))
            Draw("STR", DFT["t_platnosci_w"], "Verdana", 9, 1, 0, 0, 0, 100, y, 0); 
        Draw("STR", DFT["spzap1_w"], "Verdana", 9, 1, 0, 0, 0, 135, y, 0);
        // The amount with its currency symbol appears only when there is more than one payment
        // term.
        if (DFT["ilosc_terminow"] > 1)
            Draw("STR", Format(DFT["kwota_w"], maska) + " " + DFT["symbw"], "Verdana", 9, 1, 0, 0, 0, 210, y, 0, 1);
        // The first row's height becomes the second row's offset, and yMaxDraw is zeroed so it
        // measures only the second row.
        yDraw0 = yMaxDraw; yMaxDraw = 0;
        if (idfirm == "SMG")
            Draw("STR", DFT["bank_adres_w"] + " " + DFT["bank_swift_w"], "Verdana", 8, 0, 0, 0, 0, x_left, y + yDraw0, 0);
        else
            Draw("STR", DFT["bank_opis_w"] + " " + DFT["bank_adres_w"] + " " + DFT["bank_swift_w"], "Verdana", 8, 0, 0, 0, 0, x_left, y + yDraw0, 0);
        Draw("STR", DFT["spzap2_w"], "Verdana", 9, 1, 0, 0, 0, 135, y + yDraw0, 0);
        y = y + yDraw0 + yMaxDraw + 1; 

        
                }
            }
        }
