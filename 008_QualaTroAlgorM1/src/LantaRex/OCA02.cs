/*
 * Blocks editing or deleting a point once it is in use. Each routine reads the current row's id
 * and runs two EXISTS queries, one against ocynk.oc_podwieszanie and one against
 * ocynk.oc_odwieszanie. If either table references the point, it shows a message saying where the
 * point was used and sets result to false. A06 covers correcting and A11 covers deleting; only the
 * message text differs.
 */
namespace QualaTro.Algor.M1.LantaRex
{
    public class OCA02 : AlgorBase
    {
        #region Algorithms
        /// <summary>
        /// Both queries run before any check, because the first check needs both answers.
        /// </summary>
        public void A06()
        {
            T = ReadField("id");

            #region 362 Sprawdzam czy istnieje rekord na podwieszaniu z tym elementem
            // EXISTS returns one boolean column, so element 0 of the read result is true when at
            // least one oc_podwieszanie row has this id.
            SqlSetCommand(" SELECT exists (select 1 from ocynk.oc_podwieszanie where id_sl_punkty = :_id) ", 0);
            SqlAddParameterT("_id", T[0]);
            SqlOpenQuery();

            P = ReadSelect(0);
            #endregion

            #region 363 Sprawdzam czy istnieje rekord na odwieszaniu z tym elementem
            // Same id, now tested against oc_odwieszanie; its answer is kept apart from the first
            // one so both can be compared below.
            SqlSetCommand(" SELECT exists (select 1 from ocynk.oc_odwieszanie where id_sl_punkty = :_id) ", 0);
            SqlAddParameterT("_id", T[0]);
            SqlOpenQuery();

            R = ReadSelect(0);
            #endregion

            #region 392 Sprawdzam czy element nie był wykorzystany na podwieszaniu i na odwieszaniu
            // The combined case is tested first. If the single checks ran first, a point used in
            // both tables would only get the oc_podwieszanie message.
            if (P[0] && R[0])
            {
                ShowM("Nie można poprawiać - punkt już był wykorzystany na podwieszaniu i na odwieszaniu", "Komunikat");
                result = false;
                return;
            }
            #endregion

            #region 393 Sprawdzam czy element nie był wykorzystany na podwieszaniu        
            if (P[0])
            {
                ShowM("Nie można poprawiać - punkt już był wykorzystany na podwieszaniu", "Komunikat");
                result = false;
                return;
            }
            #endregion

            #region 394 Sprawdzam czy element nie był wykorzystany na odwieszaniu        
            // Being the last check, it needs no return. When no check fires, this method leaves
            // result unchanged.
            if (R[0])
            {
                ShowM("Nie można poprawiać - punkt już był wykorzystany na odwieszaniu", "Komunikat");
                result = false;
            }
            #endregion


        }
        /// <summary>
        /// Repeats A06's lookups and checks, but the messages refer to deletion.
        /// </summary>
        public void A11()
        {
            T = ReadField("id");

            #region 362 Sprawdzam czy istnieje rekord na podwieszaniu z tym elementem
            SqlSetCommand(" SELECT exists (select 1 from ocynk.oc_podwieszanie where id_sl_punkty = :_id) ", 0);
            SqlAddParameterT("_id", T[0]);
            SqlOpenQuery();

            P = ReadSelect(0);
            #endregion

            #region 363 Sprawdzam czy istnieje rekord na odwieszaniu z tym elementem
            SqlSetCommand(" SELECT exists (select 1 from ocynk.oc_odwieszanie where id_sl_punkty = :_id) ", 0);
            SqlAddParameterT("_id", T[0]);
            SqlOpenQuery();

            R = ReadSelect(0);
            #endregion

            #region 395 Sprawdzam czy element nie był wykorzystany na podwieszaniu i na odwieszaniu
            // Checked before the single cases for the same reason as in A06.
            if (P[0] && R[0])
            {
                ShowM("Nie można kasować - punkt już był wykorzystany na podwieszaniu i na odwieszaniu", "Komunikat");
                result = false;
                return;
            }
            #endregion

            #region 396 Sprawdzam czy element nie był wykorzystany na podwieszaniu
            if (P[0])
            {
                ShowM("Nie można kasować - punkt już był wykorzystany na podwieszaniu", "Komunikat");
                result = false;
                return;
            }
            #endregion

            #region 397 Sprawdzam czy element nie był wykorzystany na odwieszaniu
            if (R[0])
            {
                ShowM("Nie można kasować - punkt już była wykorzystany na odwieszaniu", "Komunikat");
                result = false;
            }
            #endregion


        }
        #endregion
    }
}
