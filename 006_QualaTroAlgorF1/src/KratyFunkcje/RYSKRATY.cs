/*
 * Reads the id selected in a panel, runs a database function that returns drawing rows for that
 * id, and replays the rows as drawing commands on a picture panel before refreshing it. A row
 * whose first column is "LIN" becomes a line, and one whose first column is "STR" becomes a text;
 * other kinds are skipped. The three methods differ only in the source panel, the target panel,
 * the function called and whether the target is cleared first. The sel_rys field holds only the
 * SQL text of the most recent call.
 */
using System.Linq;
using System.Drawing.Imaging;
using System.Windows.Forms;
using QualaTro.Algor;



namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class RYSKRATY : AlgorBase
    {
        dynamic sel_rys;
        public void A00()
        {
            R = ReadFieldPanel("PRR01SPEC", "id");
            if (!IsEmpty(R[0]))
            {
                // The column definition list is needed because the function returns untyped
                // records. Coalesce turns nulls into 0 or '' so the drawing calls always get
                // values. The column order fixes the indexes used below: I[0] kind, I[1] colour,
                // I[2]–I[6] line arguments, I[7] text, I[8] size, I[9] flag, I[10] and I[11]
                // position, I[13] angle.
                sel_rys = @"select rodz,kolor,coalesce(g,0),coalesce(px,0),coalesce(py,0),coalesce(kx,0),coalesce(ky,0),
            				coalesce(opis,''),coalesce(rozmiar,0),coalesce(bool,0),coalesce(x,0) ,coalesce(y,0) ,coalesce(dx,0),coalesce(alngle,0)
            			     from
            				kraty.krata_rysunek(:_id::bigint) x
            				(rodz text,kolor text,g integer,px integer,py integer,kx integer,ky integer,opis text,rozmiar integer,bool integer,x integer,y integer,dx integer,alngle integer);
            			";
                SqlSetCommand(sel_rys);
                SqlAddParameterT<long>("_id", R[0]);
                SqlOpenQuery(1);
                // Clears the panel before drawing so the previous id's drawing does not remain
                // under the new one.
                PainterParamsClear("PRR01SPECRYS");
                dynamic I;
                while (SqlRead(1, out I))
                {
                    if (I[0]=="LIN")
                    {
                        // The stored colour uses ':' as its separator, and the drawing call gets
                        // ';', so "255:0:0" becomes "255;0;0".
                        kolor = Replace(I[1], ":", ";");
                        DrawLinePanel("PRR01SPECRYS", kolor, I[2], I[3], I[4], I[5], I[6]);
                    }
                    if (I[0]=="STR")
                    {
                        kolor = Replace(I[1], ":", ";");
                        // DrawStringPanel refers to the font by the name "font1", so the font must
                        // be set before that call on each row.
                        font1 = Tabl("Arial", I[8], I[9]);
                        DrawStringPanel("PRR01SPECRYS", I[7], "font1", kolor, I[10], I[11], 0, I[13]);
                    }
                }
                // Refreshes once after the loop, so all rows appear together.
                RefreshPcBox("PRR01SPECRYS");
            }
            else
                PainterParamsClear("PRR01SPECRYS");
        }
        /// <summary>
        /// Draws the calculation drawing onto PRR01LM2 without clearing it first, so new rows are
        /// added to what is already there. Does nothing when no id is selected.
        /// </summary>
        public void A01()
        {
            R = ReadFieldPanel("PRR01SPEC", "id");
            if (!IsEmpty(R[0]))
            {
                sel_rys = @"select rodz,kolor,coalesce(g,0),coalesce(px,0),coalesce(py,0),coalesce(kx,0),coalesce(ky,0),coalesce(opis,''),coalesce(rozmiar,0),coalesce(bool,0),coalesce(x,0),coalesce(y,0),coalesce(dx,0),coalesce(alngle,0) from
            				kraty.krata_rysunek_kalkulacja(:_id::bigint) x
            				(rodz text,kolor text,g integer,px integer,py integer,kx integer,ky integer,opis text,rozmiar integer,bool integer,x integer,y integer,dx integer,alngle integer);
            			";
                SqlSetCommand(sel_rys);
                SqlAddParameterT<long>("_id", R[0]);
                SqlOpenQuery(1);
                dynamic I;
                while (SqlRead(1, out I))
                {
                    if (I[0]=="LIN")
                    {
                        kolor = Replace(I[1], ":", ";");
                        DrawLinePanel("PRR01LM2", kolor, I[2], I[3], I[4], I[5], I[6]);
                    }
                    if (I[0]=="STR")
                    {
                        kolor = Replace(I[1], ":", ";");
                        font1 = Tabl("Arial", I[8], I[9]);
                        DrawStringPanel("PRR01LM2", I[7], "font1", kolor, I[10], I[11], 0, I[13]);
                    }
                }
                RefreshPcBox("PRR01LM2");
            }
        }
        /// <summary>
        /// Reads from and draws onto the same panel, PRR01SPEC2, passing two fixed smallint
        /// arguments to the function along with the id.
        /// </summary>
        public void A02()
        {
            R = ReadFieldPanel("PRR01SPEC2", "id");
            if (!IsEmpty(R[0]))
            {
                // Clears only when an id is present. With an empty id the old drawing stays.
                PainterParamsClear("PRR01SPEC2");
                sel_rys = @"select rodz,kolor,coalesce(g,0),coalesce(px,0),coalesce(py,0),coalesce(kx,0),coalesce(ky,0),coalesce(opis,''),coalesce(rozmiar,0),coalesce(bool,0),coalesce(x,0),coalesce(y,0),coalesce(dx,0),coalesce(alngle,0) from
            				kraty.krata_rysunek_kalkulacja(:_id::bigint,130::smallint,430::smallint) x
            				(rodz text,kolor text,g integer,px integer,py integer,kx integer,ky integer,opis text,rozmiar integer,bool integer,x integer,y integer,dx integer,alngle integer);
            			";
                SqlSetCommand(sel_rys);
                SqlAddParameterT<long>("_id", R[0]);
                SqlOpenQuery(1);
                dynamic I;
                while (SqlRead(1, out I))
                {
                    if (I[0]=="LIN")
                    {
                        kolor = Replace(I[1], ":", ";");
                        DrawLinePanel("PRR01SPEC2", kolor, I[2], I[3], I[4], I[5], I[6]);
                    }
                    if (I[0]=="STR")
                    {
                        kolor = Replace(I[1], ":", ";");
                        font1 = Tabl("Arial", I[8], I[9]);
                        DrawStringPanel("PRR01SPEC2", I[7], "font1", kolor, I[10], I[11], 0, I[13]);
                    }
                }
                RefreshPcBox("PRR01SPEC2");
            }
        }
    }
}
