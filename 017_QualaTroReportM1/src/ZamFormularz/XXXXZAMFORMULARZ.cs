/*
 * Draws the fixed header of a form page: rule lines, static Polish labels, and values from the
 * TFirma and TZam arrays, each at set coordinates. It then calls LineMove(1, 95), sets abcNADRUK
 * to "A", calls A70, and emits two DruP rows for the item table header. Apart from abcNADRUK, A91
 * only reads class fields.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
	public partial class XXXXZAMFORMULARZ : ReportBase
{
public void A91() 
{
// Each "LIN" call takes start and end coordinates. The rules at y 20, 60 and 100 span 10–200,
// while those at 50, 70 and 90 start at 105 and frame only the right-hand column.
Draw("LIN", 10, 20, 200, 20, 100, 100, 100, 0);
Draw("LIN", 105, 50, 200, 50, 100, 100, 100, 0);
Draw("LIN", 10, 60, 200, 60, 100, 100, 100, 0);
Draw("LIN", 105, 70, 200, 70, 100, 100, 100, 0);
// This vertical segment at x 152 splits the band between y 60 and 70. It separates "Odbiorca:" at
// 106 from "Sposób dostawy:" at 153.
Draw("LIN", 152, 60, 152, 70, 100, 100, 100, 0);
Draw("LIN", 105, 90, 200, 90, 100, 100, 100, 0);
Draw("LIN", 10, 100, 200, 100, 100, 100, 100, 0);

// These labels sit at x 11 and their TZam[2]–TZam[5] values sit at x 25 on the same y rows (44,
// 48, 52, 56), so moving a row means moving both calls.
Draw("STR", "tel:", "Arial", 7, 0, 0, 0, 0, 11, 44, 0);
Draw("STR", "fax:", "Arial", 7, 0, 0, 0, 0, 11, 48, 0);
Draw("STR", "tel kom.:", "Arial", 7, 0, 0, 0, 0, 11, 52, 0);
Draw("STR", "e-mail:", "Arial", 7, 0, 0, 0, 0, 11, 56, 0);
Draw("STR", "Adresat:", "Arial", 7, 0, 0, 0, 0, 11, 61, 0);
Draw("STR", "Data dostawy:", "Arial", 7, 0, 0, 0, 0, 106, 53, 0);
Draw("STR", "Odbiorca:", "Arial", 7, 0, 0, 0, 0, 106, 61, 0);
Draw("STR", "Sposób dostawy:", "Arial", 7, 0, 0, 0, 0, 153, 61, 0);
Draw("STR", "Adres wysyłkowy:", "Arial", 7, 0, 0, 0, 0, 106, 71, 0);
Draw("STR", "Fakturę", "Arial", 7, 0, 0, 0, 0, 106, 91, 0);
Draw("STR", "przesłać do:", "Arial", 7, 0, 0, 0, 0, 106, 93, 0);

// In C#, a null array element concatenates as an empty string.
Draw("STR", TFirma[13] + ", dnia " + TZam[1], "Verdana", 8, 0, 0, 0, 0, 155, 20, 0);
Draw("NRS", "Strona + | Strona +/ *", "Verdana", 8, 0, 0, 0, 0, 155, 23, 0);
Draw("ORG", "Oryginał|Kopia", "Arial", 10, 1, 0, 0, 0, 155, 15, 0);

Draw("STR", TZam[32] + " " + TZam[19], "Verdana", 10, 1, 0, 0, 0, 110, 35, 0);

Draw("STR", TFirma[0], "Verdana", 8, 1, 0, 0, 0, 11, 21, 0);
Draw("STR", TFirma[1], "Verdana", 8, 1, 0, 0, 0, 11, 24, 0);
Draw("STR", TFirma[3] + " " + TFirma[4], "Verdana", 8, 0, 0, 0, 0, 11, 27, 0);
Draw("STR", TFirma[2], "Verdana", 8, 0, 0, 0, 0, 11, 30, 0);
Draw("STR", TFirma[5], "Verdana", 8, 0, 0, 0, 0, 11, 33, 0);
Draw("STR", TZam[10], "Verdana", 8, 0, 0, 0, 0, 11, 66, 0);
Draw("STR", TZam[11], "Verdana", 8, 0, 0, 0, 0, 11, 70, 0);
Draw("STR", TZam[12], "Verdana", 8, 0, 0, 0, 0, 11, 74, 0);
Draw("STR", TZam[13], "Verdana", 8, 0, 0, 0, 0, 11, 78, 0);
Draw("STR", TZam[15] + " " + TZam[14], "Verdana", 8, 0, 0, 0, 0, 11, 82, 0);
Draw("STR", "NIP " + TZam[17], "Verdana", 8, 0, 0, 0, 0, 11, 86, 0);

Draw("STR", TZam[2], "Verdana", 8, 0, 0, 0, 0, 25, 44, 0);
Draw("STR", TZam[3], "Verdana", 8, 0, 0, 0, 0, 25, 48, 0);
Draw("STR", TZam[4], "Verdana", 8, 0, 0, 0, 0, 25, 52, 0);
Draw("STR", TZam[5], "Verdana", 8, 0, 0, 0, 0, 25, 56, 0);

Draw("STR", TZam[9], "Verdana", 8, 0, 0, 0, 0, 126, 53, 0);
Draw("STR", TZam[20], "Verdana", 8, 0, 0, 0, 0, 105, 65, 0);

Draw("STR", TZam[34], "Verdana", 8, 0, 0, 0, 0, 110, 75, 0);
Draw("STR", TZam[36] + " " + TZam[35], "Verdana", 8, 0, 0, 0, 0, 110, 78, 0);
Draw("STR", TZam[37], "Verdana", 8, 0, 0, 0, 0, 110, 81, 0);
Draw("STR", TZam[8], "Verdana", 8, 0, 0, 0, 0, 156, 65, 0);
Draw("STR", TZam[29], "Verdana", 8, 0, 0, 0, 0, 121, 92, 0);

LineMove(1,95);
// abcNADRUK is set right before A70, so any use of it inside A70 sees "A".
abcNADRUK = "A";
A70();

// Both rows pass seven column strings after their key; "p02" passes blanks.
DruP("p01", "Lp.", "Nazwa materiału, usługi itp.", "J.m.", "Ilość", "Cena", "Wartość", "Uwagi");
DruP("p02", "   ", "                            ", "   ", "       ", "   ", "        ", "     ");
}
}
}
