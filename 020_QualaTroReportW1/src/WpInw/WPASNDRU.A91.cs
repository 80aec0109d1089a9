namespace QualaTro.Report.W1.WpInw
{
    public partial class WPASNDRU : QualaTro.Algor.ReportBase
    {
        public void A91() 
        {
        raport_strona = true; raport_move = true; raport_nazwa = ""; raport_selekcja =  true; raport_nazwa_rm1 = ""; raport_nazwa_rm2 = ""; raport_data = false;
 
            RunAlgor("NAGLOWEK0", 0);
int offset = 0;
Draw("STR", "Rodzaj inwentaryzacji:", "Verdana", 9, 0, 0, 0, 0, 160, 14, 0, 1);
Draw("STR", "Sposób przeprowadzenia:", "Verdana", 9, 0, 0, 0, 0, 160, 19, 0, 1);
if (!IsEmpty(TGr[18])) {
Draw("STR", TGr[18], "Verdana", 9, 0, 0, 0, 0, 161, 14, 0, 0);
} else {
Draw("STR", "...............................", "Verdana", 9, 0, 0, 0, 0, 161, 14, 0, 0);
}
if (!IsEmpty(TGr[19])) {
Draw("STR", TGr[19], "Verdana", 9, 0, 0, 0, 0, 161, 19, 0, 0);
} else {
Draw("STR", "...............................", "Verdana", 9, 0, 0, 0, 0, 161, 19, 0, 0);
}
offset = offset + 4;
if (idfirm != "PEC") {
Draw("STR", "Arkusz spisu z natury - wyposażenie nr " + ToString(TGr[3]), "Verdana", 9, 1, 0, 0, 0, 60, 20 + offset, 0);
offset = offset + 4;
Draw("STR", " Data inwentaryzacji " + TGr[2], "Verdana", 9, 1, 0, 0, 0, 60, 20 + offset, 0);
} else {
Draw("STR", "Arkusz spisu z natury - wyposażenie nr " + ToString(TGr[3]), "Verdana", 9, 1, 0, 0, 0, 60, 20 + offset, 0);
offset = offset + 4;
Draw("STR", "NA DZIEŃ " + TGr[2], "Verdana", 9, 1, 0, 0, 0, 60, 20 + offset, 0);
}
Draw("STR", "Rejestr: " + TGr[4] + " - " + TGr[5], "Verdana", 9, 0, 0, 0, 0, 60, 24 + offset, 0);
if (!IsEmpty(TGr[7])) {
Draw("STR", "Osoba odpowiedzialna: " + TGr[6] + " - " + TGr[7], "Verdana", 9, 0, 0, 0, 0, 60, 28 + offset, 0);
offset = offset + 4;
}
DrawY("STR", "Miejsce użytkowania: " + TGr[8] + " - " + TGr[9], "Verdana", 9, 0, 0, 0, 0, 60, 28 + offset, 0, 0, 0, 180);
LineMove(1, ToInt(yDraw));
if (!IsEmpty(TGr[24])) {
offset = offset + ToInt(yDraw);
DrawY("STR", "Pole spisowe: " + TGr[24], "Verdana", 9, 0, 0, 0, 0, 60, 28 + offset, 0, 0, 0, 190);
LineMove(1, ToInt(yDraw));
}
LineMove(2, 6);
if (idfirm != "PEC") {
DruP("s01", "", "Skład komisji inwentaryzacyjnej/ zespołu spisowego", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
} else {
DruP("s01", "", "Skład Zespołu Spisowego", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
}
if (IsEmpty(TGr[14]) && !IsEmpty(TGr[7])) {
TGr[14] = TGr[7];
}
DruP("s01", "", "Przewodniczący:", TGr[10], TGr[14], "");
DruP("s01", "", "Członkowie:", TGr[11], "Inne osoby obecne przy spisie: ", "");
DruP("s01", "", " ", TGr[12], TGr[20], "");
DruP("s01", "", "    ", TGr[13], TGr[21]);
DruP("s02", "", "Spis rozpoczęto dnia: " + TGr[16], "", "Spis zakończono dnia: " + TGr[17], "");
LineMove(1, 2);
DruP("p01", "Lp.", "Numer inw.", "Nazwa", "J.m.", "Ilość", "Wartość", "Uwagi");
        }
}
}
