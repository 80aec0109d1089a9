/*
 * Reads a name filter and a number filter from the toolbar, builds a case-insensitive regex WHERE
 * clause from whichever are non-empty, and loads matching st_stewi rows into the grid ordered by
 * nrinw.
 */
using System;
using System.Windows.Forms;




namespace QualaTro.Algor.S1.CvSrodki
{
public class STEWIKROPKI2_naz : AlgorBase
{
    public void A05()
    {
        this.naz = this.GetToolStripValue("STEWIKROPKI2", "STEWIKROPKI2_naz");
        this.num = this.GetToolStripValue("STEWIKROPKI2", "STEWIKROPKI2_num");
        this.wh = "";
        // If both filters are empty, wh stays empty.
        if( Length(this.naz) > 0)
            if( Length(this.num)>0)
                this.wh = "row(nrinw,nrinw_2)::text ~* '" + Quote(this.num) + "' AND nazwa ~*'" + Quote(this.naz) + "'";
            else
                this.wh = "nazwa ~*'" + Quote(this.naz) + "'";
        else
            if( Length(this.num)>0)
                this.wh = "row(nrinw,nrinw_2)::text ~* '" + Quote(this.num) + "'";
            else
                this.wh = "";

        GridSelect("id,nrinw,nazwa,nrinw_2", "st_stewi ", this.wh, "", "", "", "nrinw");

    }

    private static string Quote(object value)
    {
        // Doubling single quotes keeps a value like O'Brien inside the SQL string literal.
        return Convert.ToString(value).Replace("'", "''");
    }

}
}
