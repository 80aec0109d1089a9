/*
 * Sets up the inputs of a report: A99 assigns shared control settings, prepares four lookup
 * queries, then registers seven controls through WARS (text boxes for surname and first name, four
 * combo boxes fed by the queries, and a text box for employee number), and ends with ComboRok and
 * selekcja.
 */
using System.Linq;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZROK : ReportBase
    {
        public void A99()
        {

            // Every WARS call below reads these shared settings, so they must be assigned before
            // the first call, and changing one here changes all seven controls.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            // The WARS calls below do not use varName, fieldName or parName; each passes its own
            // name literals.
            varName = "kon";
            fieldName = "s.konto";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";

            backColor2 = @"237;235;224";
            gradientStyle = 0;

            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Each lookup query returns a value column v and a label column k, sorted by label.
            // Each one goes to SqlSetCommand before SqlOpenQuery runs it.
            sel_kategoria = @"select wartosc as v, opis as k from iksys.sl_literalny
            				where kods='KATEGORIA' order by k
            				";
            SqlSetCommand(sel_kategoria);
            SqlOpenQuery();

            sel_gr_stan = @"select poz.kods as v,poz.kods||' '||poz.opis as k from ka_slownik sl
            				JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'
                               order by k
            				";
            SqlSetCommand(sel_gr_stan);
            SqlOpenQuery();

            // coalesce stops the label from becoming null when opis is null, because joining a
            // null with || gives null in SQL.
            sel_dzial = @"select poz.kods as v, poz.kods||' '||coalesce(poz.opis,' ') as k
            			 from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
                           order by k
            				";
            SqlSetCommand(sel_dzial);
            SqlOpenQuery();

            sel_nazwa_stan = @"select kod as v,kod||' '||nazwa as k from ka_stanowiska order by k";
            SqlSetCommand(sel_nazwa_stan);
            SqlOpenQuery();

            WARS("TextBox", maxLength,
                numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", 
                widocznosc, "Nazwisko",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);


            WARS("TextBox", maxLength,
                numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "imie", "imie", "imie", 
                widocznosc, "Imię",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);


            // Text boxes pass choiceList and maskEdit in these two places. The combo boxes pass
            // their lookup query text and "C" there instead.
            WARS("ComboBox", maxLength, numLength, dotLength,
                sel_kategoria, dropDownStyle, "C", "kategoria", "kategoria", "kategoria", 
                widocznosc, "Kategoria",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);


            WARS("ComboBox", maxLength, numLength, dotLength,
                sel_gr_stan, dropDownStyle, "C", "gr_stan", "gr_stan", "gr_stan", 
                widocznosc, "Grupa stanowiskowa",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);


            WARS("ComboBox", maxLength, numLength, dotLength,
                sel_dzial, dropDownStyle, "C", "dzial", "dzial", "dzial", 
                widocznosc, "Dział",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength,
                sel_nazwa_stan, dropDownStyle, "C", "nazwa_stanowiska", "nazwa_stanowiska", "nazwa stanowiska", 
                widocznosc, "Kod i nazwa stanowiska",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength,
                numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", 
                widocznosc, "Nr pracownika",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);


            // ComboRok(true) and setting selekcja come after all seven WARS registrations, as the
            // last steps of A99.
            ComboRok(true);
            selekcja = true;

        }

    }
}
