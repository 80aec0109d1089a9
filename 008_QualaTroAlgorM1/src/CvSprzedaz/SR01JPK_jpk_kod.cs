/*
 * Looks up the type of the entered JPK code and moves the panel cursor to the value field for that
 * type. A03 queries jpk.jpk_combo's sales list for the code and branches on the typ column.
 */
using System.Linq;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR01JPK_jpk_kod : AlgorBase
    {
        public void A03()
        {
            T=ReadField("jpk_kod","jpk_bool","jpk_text","jpk_date","jpk_numeric");

            SqlSetCommand(@"
 select typ,rodz from jpk.jpk_combo(:rokKal :: smallint,:mcKal :: smallint,'Sprzedaż' ) x 
    ( v character varying,k character varying,
     typ character varying,rodz character varying,enter_text character varying,lporz int ,srt character varying,typ_text text)
where v=:kod limit 1"
            );
            SqlAddParameterT<string>("kod", T[0]);
            SqlOpenQuery();
            TTYP=ReadSelect();

            // A code with no match in the list leaves the cursor where it is.
            if(TTYP==null)
            {
                return;
            }

            if(TTYP[0]=="varchar")
            {
                PanelSetCurrentCell("jpk_text");
                return;
            }
            if(TTYP[0]=="boolean")
            {
                // Boolean codes whose rodz lacks JPK are set to true before their field gets
                // focus.
                if(!Contains(TTYP[1],"JPK"))
                {
                    SaveField("jpk_bool",true);
                }
                PanelSetCurrentCell("jpk_bool");
                return;
            }
            if(TTYP[0]=="decimal")
            {
                PanelSetCurrentCell("jpk_numeric");
                return;
            }
            // Any other typ falls through without moving the cursor.
            if(TTYP[0]=="date")
            {
                PanelSetCurrentCell("jpk_date");
                return;
            }

        }

    }
}
