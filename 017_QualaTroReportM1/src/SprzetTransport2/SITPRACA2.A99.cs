/*
 * Builds the input panel of a transport-equipment work report inside the shared ReportBase class.
 * A99 first sets the shared default fields on the base class. It then prepares SQL lookup queries
 * that return value and caption columns. Next it calls WARS once per input, passing a control
 * kind, a query or choice list, field or column names and a caption. The fields are read when each
 * call is made, so they must be set before the calls that use them.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITPRACA2 : QualaTro.Algor.ReportBase

    {

        public void A99()      // M A I N    R O U T I N E
        {

            choiceList = ""; dropDownStyle = 0; maskEdit = ""; widocznosc = 3; // standard setting
            varName = "rej"; fieldName = "rej.rejestr";
            parName = "naz"; maxLength = 100;
            numLength = 10; dotLength = 0;

            // Colours are strings of three semicolon-separated components, and every call below
            // passes the same three.
            foreColor = "0;0;0";
            backColor1 = "230;232;222"; backColor2 = "237;235;224";
            gradientStyle = 0;

            /////////////////////////
            oper = ""; equal = ""; lessThen = ""; greaterThen = "";
            //////////////////////
            sel_order = @"Select '1' as v, 'Rejestry' as k union 
  select '2' as v, 'S i T' as k union select '3' as v, 'Konto' as k union select '4' as v, 'Kontrahent' as k 
  order by v ";

            // Each lookup query returns the stored value as v and the caption as k, and some also
            // return o; the contractor list is sorted by o rather than by the NIP caption.
            sel_sit = @"select id as v, nr_boczny as k,opis as o from zallelor_slurz       order by k";
            sel_grupa = @"select id as v, grupa     as k from zallelor_karty_grupy order by k";
            sel_kontr = @"select id as v, nip       as k,skrot as o from kontr           order by o";
            // The left join means a PKPDZIAL dictionary entry with no positions still yields one
            // row, with null v and k.
            sel_dzial = @"select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods";
            sel_urz = @"select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPGRUPA' order by p.kods";

            // The sort choice differs from the other combos: it passes 1 and "C" in place of the
            // shared style and mask, and "1" where the others pass equal, set above to "".
            WARS("ComboBox", maxLength, numLength, dotLength, sel_order, 1, "C", "order", "", "", widocznosc, "Wybierz sort", foreColor, backColor1, backColor2, gradientStyle, oper, "1", lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_sit, dropDownStyle, maskEdit, "id_zallelor_slurz", "id_zallelor_slurz", "id_zallelor_slurz", widocznosc, "SiT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The second name here is table-qualified ("su1.grupa_dzial"), unlike the first.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_dzial, dropDownStyle, "C", "grupa_dzial", "su1.grupa_dzial", "id_zallelor_karty_grupy", widocznosc, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_urz, dropDownStyle, "C", "grupa_urz", "su1.grupa_urz", "id_zallelor_karty_grupy", widocznosc, "Grupa urządzeń", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_grupa, dropDownStyle, maskEdit, "id_zallelor_karty_grupy", "id_zallelor_karty_grupy", "id_zallelor_karty_grupy", widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_kontr, dropDownStyle, maskEdit, "id_kontr", "k_p.id_kontr", "id_kontr", widocznosc, "NIP kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ks.konto", "ks.konto", "ks.konto", widocznosc, "Konto", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ks.c_ind", "ks.c_ind", "ks.c_ind", widocznosc, "Rodzaj godzin ( EF, PO, TN )", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The checkbox passes empty second and third names, while every other call fills them.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "syntet", "", "", widocznosc, "Raport syntetyczny (tylko sumy)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // These are called only after all the WARS calls.
            ComboRokMc(true);
            ComboRokMc2(true, 1);
        }
    }

}
