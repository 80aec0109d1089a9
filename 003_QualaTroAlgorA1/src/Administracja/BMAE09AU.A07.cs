/*
 * Sets a read-panel permission for the user chosen in CBUPRAWUSER, once the current database login
 * is confirmed to have can_add_users. The code comes from the selected AE09A row or the kod field.
 * After confirmation, iksys.uprawnienia_ustaw stores it with the poziom field.
 */
namespace QualaTro.Algor.A1.Administracja {

    public partial class BMAE09AU : AlgorBase {

        public void A07() {
            this.SqlSetCommand(" SELECT can_add_users FROM iksys.users WHERE user_name=current_user ");

            this.SqlOpenQuery();
            this.OS = (object[])this.ReadSelect(0);
            // Stops before reading any form input when the login lacks the flag.
            if (!OS[0]) {
                this.ShowM("Brak uprawnień", "Administracja", 0, 2);
                return;
            }

            this.st = this.GridSelRowField("AE09A", "kod");

            this.T = (object[])this.ReadField(new string[] { "kod", "poziom" });
            this._id_user = this.ReadCombo("CBUPRAWUSER");
            
            // With no row selected, the kod field supplies the code.
            if (IsEmpty(st))
                st = T[0];

            this.SqlSetCommand("SELECT real_name FROM iksys.users WHERE id=:_id");
            this.SqlAddParameterT<long>("_id", this._id_user);
            this.SqlOpenQuery();
            this.USER = (object[])this.ReadSelect(0);

            // The real name is fetched only to label this prompt.
            this.k = ShowM("Czy chcesz zmienić status oo odczytu dla  paneli pod danym buttonem" + USER[0] + " ?", "Administracja"
                , 4, 1);

            // Only a result of 6 writes anything. Any other answer leaves permissions unchanged.
            if (k == 6) {
                this.SqlSetCommand(" SELECT iksys.uprawnienia_ustaw(:id_user::text,:st::text,'RPANELE'::text,:p::text)");
                this.SqlAddParameterT<string>("id_user", this._id_user);
                this.SqlAddParameterT<string>("st", this.st);
                this.SqlAddParameterT<string>("p", T[1]);
                this.SqlOpenDml();
                this.GridRefresh("AE09A");
            }
        }
    }
}
