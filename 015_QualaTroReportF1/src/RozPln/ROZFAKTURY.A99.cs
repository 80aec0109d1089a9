/*
 * Defines A99, which runs the ROZSELECT algorithm with 99 and then declares the report's input
 * fields through a fixed sequence of WARS calls. Each call names a control kind, a field name and
 * a Polish label, and passes the shared colour and comparison settings unchanged. The fields cover
 * sort order, print options, account and interest balances, and whether unposted purchase invoices
 * count. Two extra filters, on project and order number, follow only for some firm ids, which are
 * read into idf after the common fields.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class ROZFAKTURY : ReportBase
    {
        public void A99()
        {
            RunAlgor("ROZSELECT", 99);
            // Each combo box takes its choices from an inline SQL union of two literal rows whose
            // value v and key k are equal, so here only 1 or 2 can be picked; the 1 sits where
            // checkbox calls pass dropDownStyle.
            WARS("ComboBox" ,maxLength,numLength,dotLength,"select '1' as v, '1' as k union select '2' as v, '2' as k",1,maskEdit,"sortg2","","",1,"Sort główny  1 konto,     2- nazwa kontrahenta ", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);	
            WARS("ComboBox" ,maxLength,numLength,dotLength,"select '1' as v, '1' as k union select '2' as v, '2' as k",1,maskEdit,"sortf2","","",1,"Sort faktury 1 termin pł. 2- mc obl", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);	
            WARS("ComboBox" ,maxLength,numLength,dotLength,"select 'A' as v, 'A' as k union select 'Z' as v, 'Z' as k",1,maskEdit,"zl_ak","","",1,"Drukować :  A akwizytor Z zlecenie", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);	
            WARS("CheckBox" ,maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"syntet","","", 1,"Drukować zbiorczo kontrahenta ( dla sortu głównego=nazwa kontrahenta )?", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);	
            // Currency fields pass 10 and 2 where other calls pass numLength and dotLength, and
            // use 3 in the slot that most fields fill with 1 or 0.
            WARS("Currency" ,maxLength,10,2,choiceList,dropDownStyle,maskEdit,"skonta","","",3,"Saldo konta", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);	
            WARS("Currency" ,maxLength,10,2,choiceList,dropDownStyle,maskEdit,"skompen","","",3,"Saldo N i Z kontrahenta", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);	
            WARS("ComboBox" ,maxLength,numLength,dotLength,"select 'T' as v, 'T' as k union select 'N' as v, 'N' as k",1,maskEdit,"union_fz","","",1,"Uwzględnić niedekretowane faktury zakupu T/N", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);	
            // The interest checkboxes pass an empty string where the other fields pass equal.
            WARS("CheckBox" ,maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odset","","",0,"Drukować kolumny z odsetkami ? (zł)", foreColor, backColor1, backColor2, gradientStyle,oper,"",lessThen,greaterThen);
            WARS("Currency" ,maxLength,10,2,choiceList,dropDownStyle,maskEdit,"sodset","","",0, "Suma odsetek (zł)", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);

            WARS("CheckBox" ,maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odsetw","","",0,"Drukować kolumny z odsetkami ? ($)", foreColor, backColor1, backColor2, gradientStyle,oper,"",lessThen,greaterThen);
            WARS("Currency" ,maxLength, 10,2,choiceList,dropDownStyle,maskEdit,"sodsetw","","",0,"Suma odsetek ($)", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);

            WARS("CheckBox" ,maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odset_zw","","",0,"Drukować kolumny z odsetkami ? (zł+$)", foreColor, backColor1, backColor2, gradientStyle,oper,"",lessThen,greaterThen);
            WARS("CheckBox" ,maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_ods_f","","",0,"Uwzględnić odsetki od sald niezapłaconych ? (zł+$)", foreColor, backColor1, backColor2, gradientStyle,oper,"",lessThen,greaterThen);
            idf = IdFirm();
            // Project and order-number filters are added only when the firm id matches WELBELOR or DEM.
            if (Contains("WELBELOR,DEM", idf))
            {
                // Project choices use p.id as the value and build the label from rok_kal, the
                // register name, nr_projekt left-padded with zeros to four digits, and
                // nr_projekt2; for rok_kal 2023, register X, number 7 and second number 1 the
                // label is 2023/X/0007.1. The left join keeps projects without a register row, and
                // the list is sorted by label.
                pro = @"
            	select  p.id  as v,rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2 as k
            	from produkcja.projekt p
            	left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr order by k
                 ";

                // The project combo uses pr_pr.id for all three name slots and passes widocznosc
                // where the other fields pass a literal number.
                WARS("ComboBox", maxLength, numLength, dotLength, pro, dropDownStyle, "", "pr_pr.id", "pr_pr.id","pr_pr.id", widocznosc, "Projekt", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pr_pr.nr_zlec_obcy", "pr_pr.nr_zlec_obcy", "pr_pr.nr_zlec_obcy", 1, "Numer zamówienia", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);
            }
        }
    }
}
