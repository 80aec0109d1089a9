/*
 * Defines a report's parameter controls in one method of the partial SITLIMITY2 class, which
 * derives from ReportBase. It first assigns shared fields (sizes, colours, visibility, empty
 * comparison strings) and stores SQL selects that return value and key columns. It then makes one
 * WARS call per control, passing those fields with a control type, three names and a caption. The
 * shared fields are read as arguments at each call, so they must be set before the first WARS
 * call. ComboRokMc and ComboRokMc2 run last.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITLIMITY2 : ReportBase
    {
        public void A99()
        {
            // Every WARS call below passes the same lengths, dropDownStyle, widocznosc, colours,
            // gradient and comparison strings, so editing one of these values changes all controls
            // at once.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "rej";
            fieldName = "rej.rejestr";
            parName = "naz";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = Algor.gradientFill.Horizontal;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // Each select aliases its columns as v and k, and some add o; sel_sit and sel_grupa
            // sort by k.
            sel_sit = "select id as v, nr_boczny as k,opis as o from zallelor_slurz       order by k";
            sel_grupa = "select id as v, grupa     as k from zallelor_karty_grupy order by k";
            // Because of the left join, a PKPDZIAL header with no positions still yields one row,
            // with null v and k.
            sel_dzial = "select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods";
            // A person with nr_prac appears only through the first branch, tagged 'Prac.'; the
            // second branch adds only those with nr_zlec and no nr_prac, tagged 'Zlec.'. Sorting
            // by o puts the tag first, so a person with only nr_zlec sorts among the 'Zlec.' rows.
            sel_prac = "select id as v, nr_prac as k, 'Prac.'||nazwisko||' '||imie as o from ka_perso  where nr_prac is not null union select id as v, nr_zlec as k, 'Zlec.'||nazwisko||' '||imie as o from ka_perso  where nr_zlec is not null and nr_prac is null  order by o";
            sel_dzial = "select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods";
            sel_urz = "select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPGRUPA' order by p.kods";

            // TextBox and CheckBox calls pass the empty choiceList where ComboBox calls pass one
            // of the selects.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "rodz_paliwa", "rodz_paliwa", "rodz_paliwa", widocznosc, "Rodzaj paliwa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, sel_sit, dropDownStyle, maskEdit, "id_zallelor_slurz", "id_zallelor_slurz", "id_zallelor_slurz", widocznosc, "SiT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Dział and Grupa urządzeń pass mask "C" and su-qualified names, where the other
            // ComboBoxes pass the empty maskEdit.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_dzial, dropDownStyle, "C", "grupa_dzial", "su.grupa_dzial", "id_zallelor_karty_grupy", widocznosc, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, sel_urz, dropDownStyle, "C", "grupa_urz", "su.grupa_urz", "id_zallelor_karty_grupy", widocznosc, "Grupa urządzeń", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "kd.zlepr_perso", "kd.zlepr_perso", "", widocznosc, "Pracownik/Zleceniobiorca", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, sel_prac, dropDownStyle, maskEdit, "id_ka_perso", "id_ka_perso", "id_ka_perso", widocznosc, "Nr operatora (pracownika/zleceniobiorcy)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Operator name fields come in pairs: suffix 0 maps to pr columns, suffix 1 to kok
            // columns, and all four pass an empty last name.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nazw0", "pr.nazwisko", "", widocznosc, "Nazwisko operatora - Pracownik", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "imie0", "pr.imie", "", widocznosc, "Imię operatora - Pracownik", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nazw1", "kok.nazwisko", "", widocznosc, "Nazwisko operatora - Firma", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "imie1", "kok.imie", "", widocznosc, "Imię operatora - Firma", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // sel_grupa returns ids from zallelor_karty_grupy as v, matching the name
            // id_zallelor_karty_grupy passed here.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_grupa, dropDownStyle, maskEdit, "id_zallelor_karty_grupy", "id_zallelor_karty_grupy", "id_zallelor_karty_grupy", widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);



            // The three CheckBox calls pass empty strings for both later names, unlike every other
            // call.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_paliwo", "", "", widocznosc, "Drukować stan poczatkowy i końcowy paliwa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "syntet", "", "", widocznosc, "Raport syntetyczny (tylko sumy)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_nstr", "", "", widocznosc, "Drukować sprzęt na oddzielnych stronach", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // These run only after all WARS calls.
            ComboRokMc(true);
            ComboRokMc2(true, 1);
        }
    }
}
