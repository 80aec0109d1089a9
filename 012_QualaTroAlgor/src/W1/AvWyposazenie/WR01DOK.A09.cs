/*
 * Validates a WR01DOK record in three checks, setting result to false on each failure. The
 * database function rmkal_archiw_dop is asked about the new and the old calendar year and month,
 * and if either is flagged, a change to any of eight document fields is rejected. A record with
 * id_z_oddzialu set is then rejected and the method stops; otherwise the document number must be
 * unique within its type and year.
 */
namespace QualaTro.Algor.W1.AvWyposazenie
{
    public partial class WR01DOK : AlgorBase
    {
        public void A09()
        {
            //Znając rok i miesiąc dokumentu - chcę uzyskać informację czy ten miesiąc jest miesiącem archiwalnym
            //Za parametry biorę dane z Rejestru kalendarza 
            // i jeżeli ten miesiąc jest zamknięty -> Komunikat
            T1 = ReadField( "rok_kal", "mc_kal", "id_z_oddzialu"
                       );
            // The first selected column is read as the archive flag for the new year and month.
            // Query slot 0 is reused by every later query.
            SqlSetCommand(" select public.rmkal_archiw_dop('W1'::text,:r::smallint,:m::smallint,0:: " + "smallint,current_user::character varying) ", 0);
            SqlAddParameterT<short>("r", T1[0]);
            SqlAddParameterT<short>("m", T1[1]);
            SqlOpenQuery(0, null);
            T = ReadSelect(0);
            T2 = ReadFieldOld( "rok_kal", "mc_kal", "id_z_oddzialu"
                          );

            // Empty old values fall back to 2099 and 12, so the second lookup always gets a year
            // and month.
            T2[0] = Coalesce(T2[0], 2099);
            T2[1] = Coalesce(T2[1], 12);
            SqlSetCommand(" select public.rmkal_archiw_dop('W1'::text,:r::smallint,:m::smallint,0:: " + "smallint,current_user::character varying) ", 0);
            SqlAddParameterT<short>("r", T2[0]);
            SqlAddParameterT<short>("m", T2[1]);
            SqlOpenQuery(0, null);
            T3 = ReadSelect(0);
            if (T[0] || T3[0])
            {
                DO = ReadFieldOld( "data", "id_wp_typ_dokumentu", "ilosc", "cena", "cena_brutto", "id_wp_rejestry_nowy", "nr_inw_nowy", "przekazanie_oddzial");
                DN = ReadField( "data", "id_wp_typ_dokumentu", "ilosc", "cena", "cena_brutto", "id_wp_rejestry_nowy", "nr_inw_nowy", "przekazanie_oddzial");
                j = false;
                // j turns true at the first of the eight field pairs that differ and stays true.
                // For example, a changed cena alone is enough to block the save.
                for (int i3 = 0; i3 <= 7; i3++)
                {
                    j = (Equals(DO[i3], DN[i3]) ? j : true);
                }
                if (j == true)
                {
                    ShowM("Rok mc z miesiąca archiwalnego ", "Komunikat", 0, 3);
                    // There is no return here, so the checks below still run and can show more
                    // messages.
                    result = false;
                }
            }

            //Nie będzie można dekretować dokumentu który jest w oddziale

            if (!IsEmpty(T1[2]))
            {
                ShowM( "Dokument PM jest już przeniesiony do oddziału", "Komunikat", 0, 2);
                result = false;
                // Returning here skips the duplicate-number check.
                return;
            }

            // T1 is overwritten, so id_z_oddzialu from the first read is no longer available.
            T1 = ReadField( "id", "id_wp_typ_dokumentu", "rok", "numer_dok"
                       );
            // The id<> condition excludes the record itself, so only another document with the
            // same type, year and number counts.
            SqlSetCommand("select exists (SELECT 1 FROM wp_dokumenty WHERE id_wp_typ_dokumentu =" + ":_id_d" + " AND rok =" + ":r" + " and numer_dok=" + ":nr" + " and id<>" + ":_id" + " )", 0);
            SqlAddParameter("_id_d", T1[1]);
            SqlAddParameter("_id", T1[0]);
            SqlAddParameterT<int>("nr", T1[3]);
            SqlAddParameterT<short>("r", T1[2]);
            SqlOpenQuery(0, null);
            T = ReadSelect(0);
            if (T[0])
            {
                ShowM("UWAGA Numer " + T1[3] + " już istnieje", "Komunikat", 0, 3);
                result = false;
            }
        }
    }
}
