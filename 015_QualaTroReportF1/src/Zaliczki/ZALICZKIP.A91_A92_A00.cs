/*
 * Builds the employee-advance report. A00 sets default flags and texts, runs A90, then runs A91
 * with selekcja set before passing section numbers 91 and 92 to Header and Footer. It then sorts
 * and totals table "t" with SqlSorti. A91 runs NAGLOWEK0 and prints the opening text and column
 * headings, and A92 prints the closing text.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zaliczki
{
    public partial class ZALICZKIP : ReportBase
    {

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zaliczki pracownika";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0");
            DruP("p07", pocz_rap);
            LineMove(1, 2);
            // Rows p01 and p02 each have fourteen cells, so each column gets a two-line heading,
            // such as "Kwota" over "zaliczki".
            DruP("p01", "Nr", "Nr prac", "Imię i Nazwisko", "Data pobrania", "Kwota", "Kwota", "Status", "Faktura", " ", "K/B", "R kasowy", " ", "Dowód K/B", " ");
            DruP("p02", "zal.", "Nip", "K - kontrahent / P - pracownik", "Data rozliczenia", "zaliczki", "rozliczona", "R/N", "Nr", "Poz", " ", "Nr", "Poz", "SD", "Nr");
        }

        public void A92()
        {
            DruP("p08", kon_rap);
        }

        public void A00()
        {
            // Defaults anul and analit to false only when they are empty, so values already set
            // are kept.
            if (IsEmpty(anul))
            {
                anul = false;
            }

            if (IsEmpty(analit))
            {
                analit = false;
            }

            pract = "";
            pracp = "";
            pocz_rap = "Początek raportu";
            kon_rap = "";
            raport = "ZALICZKIP";
            A90();
            selekcja = true;
            A91();
            selekcja = false;
            Header(raport, 91);

            Footer(raport, 92);

            // Both texts become a single space before the sort, and kon_rap gets "Koniec raportu"
            // only after SqlSorti returns.
            pocz_rap = " ";
            kon_rap = " ";
            TOrder = Tabl(22);
            TKumul = Tabl(94, 4, 0);
            SqlSorti("t", TOrder, TKumul);
            kon_rap = "Koniec raportu";
        }

    }
}
