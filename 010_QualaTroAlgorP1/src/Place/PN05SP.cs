/*
 * Draws a fixed 390 by 275 panel that shows a contract calculation worked back from a gross
 * amount. It first paints the background, border, fonts and colours, then reads the master
 * record's id and id_pl_listy fields. If both are filled, it runs one aggregate query over
 * pl_bparch for that id. Each returned column is then drawn on its own labelled line, with the
 * formula that links the lines.
 */
namespace QualaTro.Algor.P1.Place {
    using System;
    using QualaTro.Algor;

    public class PN05SP : AlgorBase {
        /// <summary>
        /// Must be called before any drawing because every later DrawString refers to the fonts and
        /// colours set here by name or by field. An early return leaves only the title on the
        /// panel.
        /// </summary>
        public void A01() {
            this.MyPictureBox();
            this.GradRectangle("220;220;220", "220;220;220", 0, 0, 390, 275, 0, 0);
            this.DrawRectangle("0;0;160", 1, 0, 0, 390, 275);
            // Each font is built from a face name, a size and a third value. font3 at size 12 with
            // third value 1 is used only for the title. font1 is used for every body line, and
            // font and font2 are set but not drawn here.
            this.font = this.Tabl(new System.Object[] {
                    "Verdana",
                    9,
                    0
                });
            this.font1 = this.Tabl(new System.Object[] {
                    "Verdana",
                    10,
                    0
                });
            this.font2 = this.Tabl(new System.Object[] {
                    "Verdana",
                    10,
                    0
                });
            this.font3 = this.Tabl(new System.Object[] {
                    "Verdana",
                    12,
                    1
                });
            this.color = "64;0;64";
            this.color1 = "0;32;128";
            this.color2 = "48;128;16";
            this.color3 = "125;0;125";
            this.color4 = "0;0;125";
            // t[0] is the master id, which binds :_id_pl_bpeditb. t[1] is id_pl_listy. If either
            // is empty, nothing is drawn after the frame.
            this.t = this.ReadFieldMaster(new System.String[] {
                    "id",
                    "id_pl_listy"
                });
            if (!this.IsEmpty(this.t[0]) && !this.IsEmpty(this.t[1])) {
                // The outer query puts two columns in front of all inner columns, so result
                // indices are 0 zus_kwota, 1 zus_proc sum, 2 wynagr, 3 zus_kwot, 4 zus_proc, 5
                // kch_podst, 6 kch_proc1, 7 kch_kwot1, 8 koszty_mc, 9 pd_podst, 10 pd_nal, 11
                // pd_us, 12 kch_kwot2, 13 kch_proc2, 14 p_razem, 15 max pd_proc, 16 max
                // zus_kwot[12] and 17 max id. SQL arrays are indexed from 1, so if zus_kwot holds
                // {10,0,20,0,5} then zus_kwota is 10+20+5 = 35.
                this.s1 = "\r\n            select\r\n            \tzus_kwot[1]+zus_kwot[3]+zus_kwot[5] as zus_kwota,\r\n            \tzus_proc[1]+zus_proc[3]+zus_proc[5] as zus_proc,\r\n            \t*\r\n            from (\r\n                select\r\n            \r\n            \t         coalesce(sum(wynagr),0)  as wynagr,\r\n                          place.array_sum(zus_kwot)  as zus_kwot,\r\n            \t         place.array_sum(zus_proc)   as zus_proc,\r\n                          coalesce(min(kch_podst),0) as kch_podst,\r\n                          coalesce(max(kch_proc1),0)  as kch_proc1,\r\n                          coalesce(sum(kch_kwot1),0) as kch_kwot1,\r\n                          coalesce(sum(koszty_mc),0) as koszty_mc,\r\n                          coalesce(min(dochod_mc),0)  as pd_podst,\r\n                          coalesce(sum(pd_nal),0) as pd_nal,\r\n                          coalesce(sum(pd_us),0) as pd_us,\r\n            \t         coalesce(sum(kch_kwot2),0) as kch_kwot2,\r\n            \t\t\tcoalesce(max(kch_proc2),0)  as kch_proc2,\r\n            \t          sum(coalesce(p_kasa,0)+coalesce(p_ror1,0)+coalesce(p_ror2,0)) as p_razem,\r\n            \t\t     coalesce(max(pd_proc),0),\r\n            \t\t\tcoalesce(max(zus_kwot[12]),0),\r\n            \t\t\tcoalesce(max(id),0)\r\n            \r\n                   from pl_bparch\r\n                   where id_pl_bpeditb=:_id_pl_bpeditb\r\n            \r\n             ) s\r\n            ";
                this.SqlSetCommand(this.s1);
                this.SqlAddParameter("_id_pl_bpeditb", this.t[0]);
                this.SqlAddParameter("idlist", this.t[1]);
                this.SqlOpenQuery();
                this.D = this.ReadSelect();
                // D[17] is coalesce(max(id),0), which is 0 when no pl_bparch row matches. When
                // IsEmpty reports it empty, only the title is drawn.
                if (this.IsEmpty(this.D[17])) {
                    this.DrawString("Kalkulator umów - z brutta", "font3", this.color3, 80, 5);
                    return;
                }

                this.DrawString("Kalkulator umów - z brutta", "font3", this.color3, 80, 5);
                this.DrawString("A. Brutto ", "font1", this.color4, 20, 40);
                // Every value line follows the same layout: label at x 20, formatted amount at x
                // 250 with the extra argument 1, and formula text at x 280. Rows are 20 pixels
                // apart, from y 40 to 220.
                this.DrawString(this.Format(this.D[2], "###### ### ### ##0.00"), "font1", this.color4, 250, 40, 1);
                this.DrawString("B. ZUS Zleceniobiorcy", "font1", this.color4, 20, 60);
                this.DrawString(this.Format(this.D[0], "###### ### ### ##0.00"), "font1", this.color4, 250, 60, 1);
                this.DrawString("A * " + this.ToString(this.D[1]) + "  %", "font1", this.color4, 280, 60);
                this.DrawString(" C. Podstawa KCH ", "font1", this.color4, 20, 80);
                this.DrawString(this.Format(this.D[5], "###### ### ### ##0.00"), "font1", this.color4, 250, 80, 1);
                this.DrawString("A -  B", "font1", this.color4, 280, 80);
                this.DrawString(" D. KCH ", "font1", this.color4, 20, 100);
                this.DrawString(this.Format(this.D[7], "###### ### ### ##0.00"), "font1", this.color4, 250, 100, 1);
                this.DrawString("C * " + this.ToString(this.D[6]) + " %", "font1", this.color4, 280, 100);
                this.DrawString(" E. Koszty uzyskania", "font1", this.color4, 20, 120);
                this.DrawString(this.Format(this.D[8], "###### ### ### ##0.00"), "font1", this.color4, 250, 120, 1);
                // The percentage shown for costs comes from D[16], which is the twelfth element of
                // zus_kwot and not a column named as a rate.
                this.DrawString("C * " + this.ToString(this.D[16]) + " %", "font1", this.color4, 280, 120);
                this.DrawString(" F. Podstawa PD", "font1", this.color4, 20, 140);
                this.DrawString(this.Format(this.D[9], "###### ### ### ##0.00"), "font1", this.color4, 250, 140, 1);
                this.DrawString("C - E ", "font1", this.color4, 280, 140);
                this.DrawString("G. PD Należny", "font1", this.color4, 20, 160);
                this.DrawString(this.Format(this.D[10], "###### ### ### ##0.00"), "font1", this.color4, 250, 160, 1);
                this.DrawString("F * " + this.ToString(this.D[15]) + " %", "font1", this.color4, 280, 160);
                this.DrawString("H. PD US", "font1", this.color4, 20, 180);
                this.DrawString(this.Format(this.D[11], "###### ### ### ##0.00"), "font1", this.color4, 250, 180, 1);
                this.DrawString("G - D ", "font1", this.color4, 280, 180);
                this.DrawString("I. KCH II", "font1", this.color4, 20, 200);
                this.DrawString(this.Format(this.D[12], "###### ### ### ##0.00"), "font1", this.color4, 250, 200, 1);
                this.DrawString("C * " + this.ToString(this.D[13]) + " %", "font1", this.color4, 280, 200);
                // Net is D[14], the sum over all rows of p_kasa, p_ror1 and p_ror2, with each null
                // counted as 0.
                this.DrawString("J. Netto", "font1", this.color4, 20, 220);
                this.DrawString(this.Format(this.D[14], "###### ### ### ##0.00"), "font1", this.color4, 250, 220, 1);
                this.DrawString("C - H - D - I ", "font1", this.color4, 280, 220);
            }
        }
    }
}
