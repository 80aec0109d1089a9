using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MI02SPEC : AlgorBase
    {
        // Skład grupy...
        public void A01()
        {
            GridRefresh("MI02SPEC");
            T = ReadFieldMaster2("rok", "grupa");
            SqlSetCommand(" SELECT roznice_dopisano FROM mg_grupy_inw WHERE rok=:_rok AND grupa=:_grupa");
            SqlAddParameter("_rok", T[0]);
            SqlAddParameter("_grupa", T[1]);
            SqlOpenQuery();
            DOPISANO = ReadSelect();
        }


        // Wstaw nagłówek grupy inwentaryzacyjnej
        public void A04()
        {
            TId = ReadFieldMaster2("rok");
            m = ToInt(mc);
            TN = RMArchiw("M1", TId[0], m);
            // Rok archiwalny - dodawanie niemożliwe
            if (TN) { ShowM("Rok archiwalny - dodawanie niemożliwe!!", "Magazyn", 0, 2); result = false; }

            // Czy różnice na tej grupie są już dopisane
            if (DOPISANO[0])
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Magazyn", 0, 2);
                result = false;
            }

            // Czy istnieja juz wpisane roznice na tej grupie
            SqlSetCommand(@" SELECT count(*) FROM mg_rinw_poz rp LEFT JOIN mg_roznice_inw r ON r.id=rp.id_mg_roznice_inw left join mg_grupy_inw gr on gr.id=r.id_mg_grupy_inw where gr.rok=:_rok and gr.grupa=:_grupa ");
            SqlAddParameter("_rok", T[0]);
            SqlAddParameter("_grupa", T[1]);
            SqlOpenQuery();
            TROZ = ReadSelect();
            if (TROZ[0] > 0)
            {
                ShowM("Istnieją wygenerowane wcześniej różnice inwentaryzacyjne \n Przed dodaniem rekordu wykasuj najpierw pozycje na różnicach inwentaryzacyjnych", "Magazyn", 0, 2);
                result = false;
            }

            // Sprawdzenie czy na tej grupie były generowane asortymenty niezliczone - chyba nie powinno być potrzeby - sprawdzamy na wszelki wypadek
            SqlSetCommand(@" SELECT count(*) FROM mg_asn_zc_poz rp LEFT JOIN mg_asn_zc r on r.id=rp.id_mg_asn_zc left join mg_grupy_inw gr on gr.id=r.id_mg_grupy_inw where gr.rok=:_rok and gr.grupa=:_grupa  ");
            SqlAddParameter("_rok", T[0]);
            SqlAddParameter("_grupa", T[1]);
            SqlOpenQuery();
            TZC = ReadSelect();
            if (TZC[0] > 0)
            {
                ShowM("Istnieją wygenerowane wcześniej arkusze z cenami \n Przed dodaniem rekordu wykasuj najpierw pozycje na arkuszach z cenami", "Magazyn", 0, 2);
                result = false;
            }

        }


        // Popraw nagłówek grupy inwentaryzacyjnej
        public void A06()
        {
            TId = ReadFieldMaster2("rok");
            m = ToInt(mc);
            TN = RMArchiw("M1", TId[0], m);
            // Rok archiwalny - poprawa niemożliwa
            if (TN) { ShowM("Rok archiwalny - poprawa niemożliwa!!", "Magazyn", 0, 2); result = false; }
            // Czy różnice na tej grupie są już dopisane
            if (DOPISANO[0])
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Magazyn", 0, 2);
                result = false;
            }


            // Czy istnieja juz wpisane roznice na tej grupie
            SqlSetCommand(@" SELECT count(*) FROM mg_rinw_poz rp LEFT JOIN mg_roznice_inw r on r.id=rp.id_mg_roznice_inw left join mg_grupy_inw gr on gr.id=r.id_mg_grupy_inw where gr.rok=:_rok and gr.grupa=:_grupa ");
            SqlAddParameter("_rok", T[0]);
            SqlAddParameter("_grupa", T[1]);
            SqlOpenQuery();
            TROZ = ReadSelect();
            if (TROZ[0] > 0)
            {
                ShowM("Istnieją wygenerowane wcześniej różnice inwentaryzacyjne \n Przed poprawą wykasuj najpierw pozycje na różnicach inwentaryzacyjnych", "Magazyn", 0, 2);
                result = false;
            }

            // Sprawdzenie czy na tej grupie były generowane asortymenty niezliczone - chyba nie powinno być potrzeby - sprawdzamy na wszelki wypadek
            SqlSetCommand(@" SELECT count(*) FROM mg_asn_zc_poz rp LEFT JOIN mg_asn_zc r on r.id=rp.id_mg_asn_zc left join mg_grupy_inw gr on gr.id=r.id_mg_grupy_inw where gr.rok=:_rok and gr.grupa=:_grupa  ");
            SqlAddParameter("_rok", T[0]);
            SqlAddParameter("_grupa", T[1]);
            SqlOpenQuery();
            TZC = ReadSelect();
            if (TZC[0] > 0)
            {
                ShowM("Istnieją wygenerowane wcześniej arkusze z cenami \n Przed poprawą wykasuj najpierw pozycje na arkuszach z cenami", "Magazyn", 0, 2);
                result = false;
            }
        }



        // Kasowanie nagłówka grupy inwentaryzacyjnej
        public void A11()
        {
            TId = ReadFieldMaster2("rok");
            m = ToInt(mc);
            TN = RMArchiw("M1", TId[0], m);
            // Rok archiwalny - kasowanie niemożliwe
            if (TN) { ShowM("Rok archiwalny - kasowanie niemożliwe!!", "Magazyn", 0, 2); result = false; }
            // Czy różnice na tej grupie są już dopisane
            if (DOPISANO[0])
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Magazyn", 0, 2);
                result = false;
            }


            // Czy istnieja juz wpisane roznice na tej grupie
            SqlSetCommand(@" SELECT count(*) from mg_rinw_poz rp LEFT JOIN mg_roznice_inw r on r.id=rp.id_mg_roznice_inw left join mg_grupy_inw gr on gr.id=r.id_mg_grupy_inw where gr.rok=:_rok and gr.grupa=:_grupa  ");
            SqlAddParameter("_rok", T[0]);
            SqlAddParameter("_grupa", T[1]);
            SqlOpenQuery();
            TROZ = ReadSelect();
            if (TROZ[0] > 0)
            {
                ShowM("Istnieją wygenerowane wcześniej różnice inwentaryzacyjne \n Przed kasowaniem pozycji wykasuj najpierw pozycje na różnicach inwentaryzacyjnych", "Magazyn", 0, 2);
                result = false;
            }

            // Sprawdzenie czy na tej grupie były generowane asortymenty niezliczone - chyba nie powinno być potrzeby - sprawdzamy na wszelki wypadek
            SqlSetCommand(@" SELECT count(*) FROM mg_asn_zc_poz rp LEFT JOIN mg_asn_zc r on r.id=rp.id_mg_asn_zc left join mg_grupy_inw gr on gr.id=r.id_mg_grupy_inw where gr.rok=:_rok and gr.grupa=:_grupa  ");
            SqlAddParameter("_rok", T[0]);
            SqlAddParameter("_grupa", T[1]);
            SqlOpenQuery();
            TZC = ReadSelect();
            if (TZC[0] > 0)
            {
                ShowM("Istnieją wygenerowane wcześniej arkusze z cenami \n Przed kasowaniem pozycji wykasuj najpierw pozycje na arkuszach z cenami", "Magazyn", 0, 2);
                result = false;
            }
        }
    }
}
