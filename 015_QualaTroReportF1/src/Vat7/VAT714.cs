/*
 * Prints a VAT-7 declaration by drawing two page background images and writing each stored
 * position's value at its form coordinates on top. A00 loads both backgrounds, runs the A90 query
 * for the current KA09 row and draws the first page. The first row whose page column is 2 starts a
 * new page with the second background, and flaga keeps that from happening twice. A44 records the
 * print time, asks whether to mark the declaration as sent, and refreshes the KA09 grid.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.Vat7 {
    #pragma warning disable 0219, 0108
    public class VAT714 : ReportBase {
        public void A90() {
            // Column indexes used by A00: 0 page, 1 value (previous value wins when set), 2-4 font
            // with defaults, 5 x, 6 y, 7 alignment, 8 format, 9 data kind, 10 x offset.
            s1 = @"
            	select
            		strona,
            		coalesce(wartosc_pop,wartosc) as wartosc,
            		coalesce(fontname,'ARIAL'),
            		coalesce(fontsize,12),
            		coalesce(fontstyle,0),
            		x,
            		y,
            		coalesce(wyrownanie,0),
            		format,
            		dekp.rodzaj_danych,
            		coalesce(x_przes,0)
            	from ks_vat7 v7
            	join ks_vat7_poz v7p on v7p.id_ks_vat7 = v7.id
            	join ks_vat7_dek dek on dek.wersja = v7.wersja
            	join ks_vat7_dek_poz dekp on dekp.id_ks_vat7_dek = dek.id and dekp.pozyc = v7p.pozyc
            	where v7.id =:KA09.id
            	order by v7p.pozyc
            	";
            SqlSetCommand(s1);
            SqlOpenQuery(1);
        }
        public void A00() {
            AlgDruk = 44;
            flaga = 0;
            // Both background images are read from this base folder.
            czyt_sciez = GetPath(0);
            sciezka = czyt_sciez + @"vat7_(14)_1.png";
            EmfToSpoolStream(sciezka, "vat");
            sciezka = czyt_sciez + @"vat7_(14)_2.png";
            EmfToSpoolStream(sciezka, "vat1");
            raport = "VAT714";
            A90();
            Draw("EMF", 0, 0, 210, 297, "vat");
            dynamic _ztabela_KA0901;
            while (SqlRead(1,out _ztabela_KA0901)) {
                if ((_ztabela_KA0901[0] == 2)) {
                    if ((flaga == 0)) {
                        NowaStrona();
                        Draw("EMF", 0, 0, 210, 297, "vat1");
                        flaga = 1;
                    }
                }
                // An empty data kind formats the value with column 8. BOOL prints X only for "1".
                // TAKNIE and TAKNIE2 always print X, but add the offset to x when the value is not
                // "1", so the mark lands in the other box.
                if (IsEmpty(_ztabela_KA0901[9])) {
                    w = Format(_ztabela_KA0901[1], _ztabela_KA0901[8]);
                }
                else
                    if ((_ztabela_KA0901[9] == "BOOL")) {
                    w = (_ztabela_KA0901[1] == "1" ? "X" : "");
                }
                else
                    if ((_ztabela_KA0901[9] == "TAKNIE")) {
                    w = "X";
                    _ztabela_KA0901[5] = (_ztabela_KA0901[1]=="1" ? _ztabela_KA0901[5] : _ztabela_KA0901[5] + _ztabela_KA0901[10]);
                }
                else
                    if ((_ztabela_KA0901[9] == "TAKNIE2")) {
                    w = "X";
                    _ztabela_KA0901[5] = (_ztabela_KA0901[1]=="1" ? _ztabela_KA0901[5] : _ztabela_KA0901[5]+_ztabela_KA0901[10]);
                }
                else {
                    w = _ztabela_KA0901[1];
                }
                // Font columns come before the coordinates, and x may already be shifted above.
                Draw("STR", w, _ztabela_KA0901[2], _ztabela_KA0901[3], _ztabela_KA0901[4], 0, 0, 0, _ztabela_KA0901[5], _ztabela_KA0901[6], 0, _ztabela_KA0901[7]);
            }
        }
        public void A44() {
            SqlSetCommand(@" UPDATE ks_vat7 set d_druk=Now() where id=:KA09.id", 0);
            SqlOpenQuery(0);
            // d_druk is stamped before the question, so it changes whatever the answer. Only a
            // result of 6 sets status W.
            k = ShowM("Zmianić status deklaracji na wysłaną ??","Deklaracja VAT-7",4);
            if ((k==6)) {
                SqlSetCommand(@"update ks_vat7 set status='W' where id=:KA09.id", 0);
                SqlOpenQuery(0);
            }
            GridRefresh("KA09");
        }
        public override void Init() {
            // Zero margins let the 210 by 297 backgrounds drawn at 0,0 fill the page.
            MarginesInit(0,0,0,0);
        }
    }
}
