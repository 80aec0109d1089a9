/*
 * Adds the chosen packages of a shipment to a pallet through the kraty.palety_klient database
 * function, optionally appending to the pallet selected in PRR06KSPECP1 if the user confirms, and
 * then refreshes the related grids. Afterwards it asks which of those packages now lie on a pallet
 * of this shipment. If a search value is set, the search is rerun; otherwise those packages are
 * removed from PRR06KSPECP.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR0KSPECPA5 : AlgorBase
    {
        object _id_kr_palety;
        public void A00()
        {
            // Separator used to split the comma_concat result at the end.
            c = ",";
            _id_kr_palety = null;
            // Starts as a value from Tabl(), so GridDeleteRek still gets one when no package id is
            // found.
            nameT = Tabl();
            T = ReadField("id");
            T1 = ReadFieldMaster("id", "id_kr_wysylki");
            st = GridSelRow();
            if (IsEmpty(st))
                st = ToString(T[0]);
            if (!IsEmpty(st))
            {
                T2 = ReadFieldPanel("PRR06KSPECP1", "id_kr_wysylki_palety", "lporz");
                if (!IsEmpty(T2[0]))
                {
                    k = ShowM("Czy dopakować do paletty numer " + ToString(T2[1]) + "? ", "Kraty", 4, 0);
                    // Only a return of 6 targets the selected pallet; any other answer sends a
                    // null pallet id.
                    if (k == 6) _id_kr_palety = T2[0];
                    else _id_kr_palety = NULL;
                }
                SqlSetCommand(@" SELECT kraty.palety_klient('insert_palette'::text,:id_kr_wysylki_kontr::bigint, :id_kr_paczki::text,:id_kr_palety::bigint) ");
                SqlAddParameter("id_kr_wysylki_kontr", T1[0]);
                SqlAddParameter("id_kr_paczki", st);
                SqlAddParameterT<long>("id_kr_palety", _id_kr_palety);
                SqlOpenDml();
            }
            GridRefresh("PRR06K", T1[1]);
            GridRefresh("PRR06KCD", T1[1]);
            GridRefresh("PRR06KSPEC", T1[0]);
            GridRefresh("PRR06KPOZ");
            if (!IsEmpty(st))
            {
                ss=@"
            			SELECT coalesce(comma_concat(s.id_kr_paczki::text),'0')
            			FROM kraty.wysylki_palety_spec s
            			LEFT JOIN kraty.kr_wysylki_palety p ON p.id=s.id_kr_wysylki_palety
            			WHERE p.id_kr_wysylki_kontr=:id_kr_wysylki_kontr AND s.id_kr_paczki::text in (SELECT trim(x) FROM unnest(string_to_array(:id_kr_paczki::text, ',')) x)";
                SqlSetCommand(ss);
                SqlAddParameter("id_kr_wysylki_kontr", T1[0]);
                SqlAddParameter("id_kr_paczki", st);
                SqlOpenQuery();
                IDY=ReadSelect();
                // When no package matched, coalesce returns '0', so nameT holds only that element.
                nameT = SplitToTabl(IDY[0], c);
            }
            if (!IsEmpty(GetToolStripValue("PRR06KSPECP", "PRR06KSPECP_find")))
                RunAlgor("PRR06KSPECP_find", 5);
            else
                GridDeleteRek("PRR06KSPECP", nameT);
            GridRefresh("PRR06KSPECP1");
            RefreshCounters("PRR06KSPEC");
            PanelFocus("PRR06KSPECP");
        }
    }
}
