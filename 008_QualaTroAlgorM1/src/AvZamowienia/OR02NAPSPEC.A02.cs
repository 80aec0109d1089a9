/*
 * Checks the document whose id is read from id_mg_zam_obce for items with zero quantity or zero
 * cena2, and lists the matching item names in a message for each case.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02NAPSPEC : AlgorBase
{
    public void A02()
    {
        T = ReadField("id_mg_zam_obce");
        SqlSetCommand(" SELECT comma_concat(E'\n'||nazwa) FROM mg_zam_obce_poz WHERE id_mg_zam_obce = :_id AND ilosc = 0 "); 
        SqlAddParameterT<long>("_id", T[0]);
        SqlOpenQuery();
        TW = ReadSelect();
        // This only warns; the method returns normally whether or not any item matched.
        if (!IsEmpty(TW[0]))
            ShowM("W dokumencie istnieją pozycje z zerową ilością \n" + ToString(TW[0]) + "\n\nSprawdź!","Komunikat", 0, 2);
        SqlSetCommand(" SELECT comma_concat(E'\n'||nazwa) FROM mg_zam_obce_poz WHERE id_mg_zam_obce = :_id AND cena2 = 0 ");
        SqlAddParameterT<long>("_id", T[0]);
        SqlOpenQuery();
        TW = ReadSelect();
        if (!IsEmpty(TW[0]))
            ShowM("W dokumencie istnieją pozycje z zerową ceną sprzedaży \n" + ToString(TW[0]) + "\n\nSprawdź!","Komunikat", 0, 2);
    }
}
}
