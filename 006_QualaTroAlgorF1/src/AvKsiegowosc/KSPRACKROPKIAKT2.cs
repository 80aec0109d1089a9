/*
 * Draws two contract dates for one person: A01 sets up fonts and colours, prints two labels on row
 * 10 and then calls A03. A03 queries the person's newest contract from one of two tables, chosen
 * by the P or Z value of a placeholder, and prints its dates on row 30.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KSPRACKROPKIAKT2 : AlgorBase
    {
        public void A01()
        {
            this.font1 = this.Tabl(new object[]
            {
                "Courier New",
                10,
                0
            });
            this.font2 = this.Tabl(new object[]
            {
                "Courier New",
                10,
                1
            });
            this.color = "0;0;0";
            this.color1 = "0;0;50";
            this.color2 = "255;0;0";
            this.DrawString("Data umowy od:    ", "font1", this.color1, 15, 10);
            this.DrawString("Data umowy do:      ", "font1", this.color1, 200, 10);
            this.A03();
        }

        public void A03()
        {
            // With distinct on (p.id), the descending date order keeps only the newest contract.
            // For Z the end date is the earlier of d_do and d_rozwiazania. A value other than P or
            // Z gives null in both columns.
            this.s1 = "\r\n                select  distinct on (p.id)\r\n            \t\t\tcase when ':KSPRACKROPKIAKT2.rodz_prac'='P' then coalesce(d_start::text,'')\r\n            \t\t     when ':KSPRACKROPKIAKT2.rodz_prac'='Z' then coalesce(d_od::text,'') end,\r\n            \r\n            \t\tcase when ':KSPRACKROPKIAKT2.rodz_prac'='P' then coalesce(d_end::text,'')\r\n            \t\t     when ':KSPRACKROPKIAKT2.rodz_prac'='Z' then coalesce(least(d_do,d_rozwiazania)::text,'')\r\n            \t\t\tend\r\n            \tfrom ka_perso p\r\n            \tleft join ka_umowy u on u.id_ka_perso=p.id and ':KSPRACKROPKIAKT2.rodz_prac'='P'\r\n            \tleft join ka_umowa um on um.id_ka_perso=p.id and ':KSPRACKROPKIAKT2.rodz_prac'='Z'\r\n            \twhere p.id=:KSPRACKROPKIAKT2.id\r\n            \torder by p.id,d_start desc,d_od desc\r\n           \t\t";
            this.SqlSetCommand(this.s1);
            this.SqlOpenQuery(0);
            this.T = this.ReadSelect(0);
            if (this.IsSelect)
            {
                // T[0] holds the start date and T[1] the end date, each drawn below its label.
                this.DrawString(this.ToString(this.T[0]), "font1", this.color1, 20, 30);
                this.DrawString(this.ToString(this.T[1]), "font1", this.color1, 210, 30);
            }
            else
            {
                // With no row, single spaces are drawn in place of the dates.
                this.DrawString(" ", "font1", this.color1, 20, 30);
                this.DrawString(" ", "font1", this.color1, 210, 30);
            }
        }
    }
}
