/*
 * Exposes these script variables as dynamic properties of AlgorBase, each forwarding every read
 * and write to algorEngine under a key equal to its own name. No value is held in this class, so
 * the engine's store is the one copy shared with other code.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// ID and the lowercase id_ properties pass different strings, so keep each key's case as
        /// written; a property's getter and setter must name the same variable.
        /// </summary>
        public dynamic ID
        {
            get { return algorEngine.GetVariable("ID"); }
            // value is dynamic, so SetVariable is bound at run time from the assigned value's
            // actual type, and null is passed on unchanged.
            set { algorEngine.SetVariable("ID", value); }
        }

        public dynamic id_alg
        {
            get { return algorEngine.GetVariable("id_alg"); }
            set { algorEngine.SetVariable("id_alg", value); }
        }

        public dynamic id_bank
        {
            get { return algorEngine.GetVariable("id_bank"); }
            set { algorEngine.SetVariable("id_bank", value); }
        }

        /// <summary>
        /// The key must match the property name exactly; renaming only one side points the property
        /// at a different engine variable.
        /// </summary>
        public dynamic id_velsavik
        {
            get { return algorEngine.GetVariable("id_velsavik"); }
            set { algorEngine.SetVariable("id_velsavik", value); }
        }

        public dynamic id_e_deklaracje
        {
            get { return algorEngine.GetVariable("id_e_deklaracje"); }
            set { algorEngine.SetVariable("id_e_deklaracje", value); }
        }

        /// <summary>
        /// This key differs from id_e_deklaracje, so writing it leaves that variable unchanged.
        /// </summary>
        public dynamic id_e_deklaracje_conf_spec
        {
            get { return algorEngine.GetVariable("id_e_deklaracje_conf_spec"); }
            set { algorEngine.SetVariable("id_e_deklaracje_conf_spec", value); }
        }

        public dynamic id_firm
        {
            get { return algorEngine.GetVariable("id_firm"); }
            set { algorEngine.SetVariable("id_firm", value); }
        }

        public dynamic id_ka_stanowiska
        {
            get { return algorEngine.GetVariable("id_ka_stanowiska"); }
            set { algorEngine.SetVariable("id_ka_stanowiska", value); }
        }

        public dynamic id_ka_umowy
        {
            get { return algorEngine.GetVariable("id_ka_umowy"); }
            set { algorEngine.SetVariable("id_ka_umowy", value); }
        }

        public dynamic id_kontr
        {
            get { return algorEngine.GetVariable("id_kontr"); }
            set { algorEngine.SetVariable("id_kontr", value); }
        }

        /// <summary>
        /// id_kontr, id_kontr_perso, id_kontr_perso_zal and id_kontr_r are four separate engine
        /// variables despite the shared prefix.
        /// </summary>
        public dynamic id_kontr_perso
        {
            get { return algorEngine.GetVariable("id_kontr_perso"); }
            set { algorEngine.SetVariable("id_kontr_perso", value); }
        }

        public dynamic id_kontr_perso_zal
        {
            get { return algorEngine.GetVariable("id_kontr_perso_zal"); }
            set { algorEngine.SetVariable("id_kontr_perso_zal", value); }
        }

        public dynamic id_kontr_r
        {
            get { return algorEngine.GetVariable("id_kontr_r"); }
            set { algorEngine.SetVariable("id_kontr_r", value); }
        }

        public dynamic id_kr_rejestry_zlec
        {
            get { return algorEngine.GetVariable("id_kr_rejestry_zlec"); }
            set { algorEngine.SetVariable("id_kr_rejestry_zlec", value); }
        }

        public dynamic id_kr_zlec
        {
            get { return algorEngine.GetVariable("id_kr_zlec"); }
            set { algorEngine.SetVariable("id_kr_zlec", value); }
        }

        public dynamic id_ks_kasa
        {
            get { return algorEngine.GetVariable("id_ks_kasa"); }
            set { algorEngine.SetVariable("id_ks_kasa", value); }
        }

        public dynamic id_listy
        {
            get { return algorEngine.GetVariable("id_listy"); }
            set { algorEngine.SetVariable("id_listy", value); }
        }

        /// <summary>
        /// The getter reads the engine on each access with nothing cached, so copy it to a local
        /// when several reads in one step must agree.
        /// </summary>
        public dynamic id_mag
        {
            get { return algorEngine.GetVariable("id_mag"); }
            set { algorEngine.SetVariable("id_mag", value); }
        }
    }
}
