/*
 * Validates and fills in stock-index records against their warehouse. A05 copies the master
 * warehouse's id_mg_aslin into the record and, for one firm's OR02SPEC panel, fills the name,
 * indek_eto and a contractor field from a database lookup. A09 checks the index format against the
 * limits stored for that id_mg_aslin. A01 and A03 both draw the current index stock through A40.
 */
namespace QualaTro.Algor.M1.NorvoMex
{
    using System.Linq;
    using System.Windows.Forms;

    public class MSLINKROPKI4 : QualaTro.Algor.AlgorBase
    {




        public void A09()
        {
            IND = ReadField("id_mg_aslin", "indek");
            // The length check is built as a regex: with indeks_min null and indeks_max 8 the
            // pattern is '^.{0,8}$', so a 9-character index fails. A null indeks_regex becomes an
            // empty pattern, which any string matches.
            SqlSetCommand(" select aslin,:_indeks~('^.{'||coalesce(indeks_min,0)||','||coalesce(indeks_max,100)||'}$') and :_indeks~coalesce(indeks_regex,'') from mg_aslin where id=:_id");
            SqlAddParameterT<long>("_id", IND[0]);
            SqlAddParameterT<string>("_indeks", IND[1]);
            SqlOpenQuery();
            VAL = ReadSelect();
            // VAL[1] is true only when both the length pattern and the custom regex match.
            if (!VAL[1])
            {
                ShowM("Indeks ma błędny format \n Sprawdź w deklaracji wyróżników magazynowych dla wyróżnika " + VAL[0], "Komunikat", 0, 2);
                result = false;
            }
        }

        public void A03()
        {
            A40();
        }

        public void A01()
        {
            A40();
        }

        public void A05()
        {
            TGr = ReadFieldMaster("id_mg_magazyny");
            SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :id_m ");
            SqlAddParameterT<long>("id_m", TGr[0]);
            SqlOpenQuery();
            ASLIN = ReadSelect();
            // id_mg_aslin comes from the master warehouse, which A09 later uses to find the format
            // limits.
            SaveField("id_mg_aslin", ASLIN[0]);
            if (idfirm == "WELBELOR")
            {
                mpn = MasterPanelName();
                if (mpn == "OR02SPEC")
                {
                    dynamic[] p = ReadFieldPanel("OR02SPEC", "id_mg_magazyny", "nazwa", "nrkatalog_1", "material_1");
                    // zam.zam_obce_indeks is called three times to take elements 1, 2 and 3 of its
                    // array result as three columns.
                    SqlSetCommand(" select (zam.zam_obce_indeks(:_m::bigint,:_n::text,:_o::text,:_p::text))[1],(zam.zam_obce_indeks(:_m::bigint,:_n::text,:_o::text,:_p::text))[2],(zam.zam_obce_indeks(:_m::bigint,:_n::text,:_o::text,:_p::text))[3]");
                    SqlAddParameterT<long>("_m", p[0]);
                    SqlAddParameterT<string>("_n", p[1]);
                    SqlAddParameterT<string>("_o", p[2]);
                    SqlAddParameterT<string>("_p", p[3]);
                    SqlOpenQuery();
                    D = ReadSelect();
                    // D[0] - nazwa wyrobu
                    if (!IsEmpty(D[0])) 
                    {
                        SaveField("nazwa",D[0]);
                    }
                    if (!IsEmpty(D[1])) 
                    {
                        SaveField("indek_eto",D[1]);
                    }

                    if (!IsEmpty(D[2]))
                        SaveField("zlepr", "K", "id_kontr_perso", D[2]);
                }


            }
        }

        public void A40()
        {

            font = Tabl("Verdana", 9, 1);
            color = "0;0;0";
            T = ReadFieldMaster("id_mg_magazyny");
            T1 = ReadField("id");


            // mg.stan_zam receives the warehouse id, this record's id and the constant 1.
            SqlSetCommand("select mg.stan_zam(:_idm:: bigint,:_id:: bigint,1 :: int)");
            SqlAddParameterT<long>("_idm", T[0]);
            SqlAddParameterT<long>("_id", T1[0]);
            SqlOpenQuery();
            S = ReadSelect();
            DrawString("Stan indeksu: " + S[0], "font", color, 10, 15, 0);

        }


    }
}
