/*
 * Finds the pl_bparch column for the entered component code and shows its 20 latest nonzero
 * entries, one line each.
 */
using System.Linq;

namespace QualaTro.Algor.A1.Administracja
{
    public class BAP03W : AlgorBase
    {
        public void A00()
        {
            T = ReadField("kodskl");

            SqlSetCommand(" SELECT place.bparch_pozyc(:skl::text)");
            SqlAddParameterT<string>("skl", T[0]);
            SqlOpenQuery();
            VER = ReadSelect();
            // An empty result means no column maps to the code, so nothing is shown.
            if (VER[0] != "")
            {
                // The column name is spliced into the SQL text, since a column cannot be a bound
                // parameter; rows come newest first.
                s1 = "select enter_concat(k) from (select rok::text||'  '||mc::text||'  '||" + VER[0] + "::text||'  '||danec[1] as k from pl_bparch where " + VER[0] + "<>0 order by  rok desc,mc desc limit 20 ) f";
                SqlSetCommand(s1);
                SqlAddParameterT<string>("skl", VER[0]);
                SqlOpenQuery();
                V = ReadSelect();
                // No nonzero rows gives the not-used message.
                if (IsEmpty(V[0]))
                {
                    ShowM("Składnik nie był używany", "Administracja", 0);
                }
                else
                {
                    ShowM(V[0], "Administracja", 0);
                }
            }
        }
    }
}
