/*
 * Exposes a set of named values as properties of AlgorBase, each with no storage of its own. Every
 * read is forwarded to algorEngine.GetVariable and every write to algorEngine.SetVariable, keyed
 * by the property's own name. A value set through a property is therefore seen by any code that
 * asks the engine for that same name, and its type is whatever the engine returns, resolved at run
 * time through dynamic.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// nameof turns the identifier into the key string at compile time, so renaming this
        /// property also changes the key it reads and writes, cutting it off from code that still
        /// uses the old name.
        /// </summary>
        public dynamic kb
        {
            get => this.algorEngine.GetVariable(nameof (kb));
            set => this.algorEngine.SetVariable(nameof (kb), value);
        }

        /// <summary>
        /// The key here is "KB", which differs from the one kb passes only in letter case; whether
        /// the two reach separate engine values depends on how the engine compares names.
        /// </summary>
        public dynamic KB
        {
            get => this.algorEngine.GetVariable(nameof (KB));
            set => this.algorEngine.SetVariable(nameof (KB), value);
        }

        public dynamic kb_p
        {
            get => this.algorEngine.GetVariable(nameof (kb_p));
            set => this.algorEngine.SetVariable(nameof (kb_p), value);
        }

        public dynamic kef
        {
            get => this.algorEngine.GetVariable(nameof (kef));
            set => this.algorEngine.SetVariable(nameof (kef), value);
        }

        public dynamic keySave
        {
            get => this.algorEngine.GetVariable(nameof (keySave));
            set => this.algorEngine.SetVariable(nameof (keySave), value);
        }

        public dynamic keyT
        {
            get => this.algorEngine.GetVariable(nameof (keyT));
            set => this.algorEngine.SetVariable(nameof (keyT), value);
        }

        public dynamic keyv
        {
            get => this.algorEngine.GetVariable(nameof (keyv));
            set => this.algorEngine.SetVariable(nameof (keyv), value);
        }

        /// <summary>
        /// keyv, keyV and KeyV likewise pass three keys that differ only in letter case.
        /// </summary>
        public dynamic keyV
        {
            get => this.algorEngine.GetVariable(nameof (keyV));
            set => this.algorEngine.SetVariable(nameof (keyV), value);
        }

        public dynamic KeyV
        {
            get => this.algorEngine.GetVariable(nameof (KeyV));
            set => this.algorEngine.SetVariable(nameof (KeyV), value);
        }

        public dynamic keyVn
        {
            get => this.algorEngine.GetVariable(nameof (keyVn));
            set => this.algorEngine.SetVariable(nameof (keyVn), value);
        }

        public dynamic KF
        {
            get => this.algorEngine.GetVariable(nameof (KF));
            set => this.algorEngine.SetVariable(nameof (KF), value);
        }

        public dynamic KK
        {
            get => this.algorEngine.GetVariable(nameof (KK));
            set => this.algorEngine.SetVariable(nameof (KK), value);
        }

        /// <summary>
        /// The full identifier, prefix included, is the key, so these prefixed names are kept apart
        /// from shorter names such as KK.
        /// </summary>
        public dynamic KK02_drukbm
        {
            get => this.algorEngine.GetVariable(nameof (KK02_drukbm));
            set => this.algorEngine.SetVariable(nameof (KK02_drukbm), value);
        }

        public dynamic KK02_pkumul
        {
            get => this.algorEngine.GetVariable(nameof (KK02_pkumul));
            set => this.algorEngine.SetVariable(nameof (KK02_pkumul), value);
        }

        public dynamic KK02_zlecenie
        {
            get => this.algorEngine.GetVariable(nameof (KK02_zlecenie));
            set => this.algorEngine.SetVariable(nameof (KK02_zlecenie), value);
        }

        public dynamic kl
        {
            get => this.algorEngine.GetVariable(nameof (kl));
            set => this.algorEngine.SetVariable(nameof (kl), value);
        }

        public dynamic kl1
        {
            get => this.algorEngine.GetVariable(nameof (kl1));
            set => this.algorEngine.SetVariable(nameof (kl1), value);
        }

        /// <summary>
        /// Operations on the dynamic result, such as arithmetic or member access, are bound at run
        /// time, so a type mismatch shows up as a runtime binder error rather than a compile error.
        /// </summary>
        public dynamic kl2
        {
            get => this.algorEngine.GetVariable(nameof (kl2));
            set => this.algorEngine.SetVariable(nameof (kl2), value);
        }
    }
}
