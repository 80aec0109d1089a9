namespace QualaTro.Algor
{
    using System.Drawing.Imaging;

    /// <summary>
    /// Provides the basis for all Algors.
    /// </summary>
    public abstract partial class AlgorBase
    {
        #region Generic

        #region Konta
        /// <summary>
        /// Gets or sets the "skontaO" variable.
        /// </summary>
        public dynamic skontaO
        {
            get
            {
                // Nothing is cached, so every read asks the engine again and sees any change
                // another script made since the last read.
                return this.algorEngine.GetVariable("skontaO");
            }

            set
            {
                // The key must match the getter's string character for character, or a write would
                // land in a different engine variable from the one the getter reads.
                this.algorEngine.SetVariable("skontaO", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skontr_n" variable.
        /// </summary>
        public dynamic skontr_n
        {
            get
            {
                // The result is dynamic, so a misspelt member on it compiles and only fails at run
                // time through the dynamic binder.
                return this.algorEngine.GetVariable("skontr_n");
            }

            set
            {
                // Writing replaces the shared engine value, so every later reader of "skontr_n"
                // sees it, not just this script.
                this.algorEngine.SetVariable("skontr_n", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skontr_n1" variable.
        /// </summary>
        public dynamic skontr_n1
        {
            get
            {
                // The same name check as the other getters applies: the string is the engine's
                // key, not the property name, so renaming the property alone keeps behaviour.
                return this.algorEngine.GetVariable("skontr_n1");
            }

            set
            {
                this.algorEngine.SetVariable("skontr_n1", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skontr_n2" variable.
        /// </summary>
        public dynamic skontr_n2
        {
            get
            {
                // Any value type can come back here, so scripts should check it before doing
                // arithmetic on it.
                return this.algorEngine.GetVariable("skontr_n2");
            }

            set
            {
                this.algorEngine.SetVariable("skontr_n2", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skontr_nO" variable.
        /// </summary>
        public dynamic skontr_nO
        {
            get
            {
                // The capital "O" suffix is part of the key, and keys differ only by case here, so
                // they must not be normalised.
                return this.algorEngine.GetVariable("skontr_nO");
            }

            set
            {
                this.algorEngine.SetVariable("skontr_nO", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skontr_z" variable.
        /// </summary>
        public dynamic skontr_z
        {
            get
            {
                // Read afresh from the engine, with the same rules as the "skontr_n" family above.
                return this.algorEngine.GetVariable("skontr_z");
            }

            set
            {
                this.algorEngine.SetVariable("skontr_z", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skontr_z1" variable.
        /// </summary>
        public dynamic skontr_z1
        {
            get
            {
                // The numbered variants are separate engine variables; reading one never touches
                // the others.
                return this.algorEngine.GetVariable("skontr_z1");
            }

            set
            {
                this.algorEngine.SetVariable("skontr_z1", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skontr_z2" variable.
        /// </summary>
        public dynamic skontr_z2
        {
            get
            {
                return this.algorEngine.GetVariable("skontr_z2");
            }

            set
            {
                this.algorEngine.SetVariable("skontr_z2", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skontr_zO" variable.
        /// </summary>
        public dynamic skontr_zO
        {
            get
            {
                // As with "skontr_nO", the key's case must be kept exactly.
                return this.algorEngine.GetVariable("skontr_zO");
            }

            set
            {
                this.algorEngine.SetVariable("skontr_zO", value);
            }
        }

        #endregion Konta

        #region Prosjekt
        /// <summary>
        /// Gets or sets the "skp" variable.
        /// </summary>
        public dynamic skp
        {
            get
            {
                // The getter and setter pairs follow one pattern, so adding a variable means
                // copying a pair and changing both strings.
                return this.algorEngine.GetVariable("skp");
            }

            set
            {
                this.algorEngine.SetVariable("skp", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skpr" variable.
        /// </summary>
        public dynamic skpr
        {
            get
            {
                // Here too the string must match the setter's key below.
                return this.algorEngine.GetVariable("skpr");
            }

            set
            {
                this.algorEngine.SetVariable("skpr", value);
            }
        }
        #endregion Prosjekt

        #region Kraj
        /// <summary>
        /// Gets or sets the "skraj1" variable.
        /// </summary>
        public dynamic skraj1
        {
            get
            {
                // The numbered variants are independent engine variables, and a write to one never
                // changes the other.
                return this.algorEngine.GetVariable("skraj1");
            }

            set
            {
                this.algorEngine.SetVariable("skraj1", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skraj2" variable.
        /// </summary>
        public dynamic skraj2
        {
            get
            {
                return this.algorEngine.GetVariable("skraj2");
            }

            set
            {
                this.algorEngine.SetVariable("skraj2", value);
            }
        }
        #endregion Kraj

        #region Skjema
        /// <summary>
        /// Gets or sets the "skrot" variable.
        /// </summary>
        public dynamic skrot
        {
            get
            {
                // The value arrives dynamic, so type errors show up only when a script uses it.
                return this.algorEngine.GetVariable("skrot");
            }

            set
            {
                this.algorEngine.SetVariable("skrot", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skum" variable.
        /// </summary>
        public dynamic skum
        {
            get
            {
                return this.algorEngine.GetVariable("skum");
            }

            set
            {
                this.algorEngine.SetVariable("skum", value);
            }
        }
        #endregion Skjema

        #region Field
        /// <summary>
        /// Gets or sets the "skw_f" variable.
        /// </summary>
        public dynamic skw_f
        {
            get
            {
                // Same read-through behaviour as the other properties: no local copy is kept.
                return this.algorEngine.GetVariable("skw_f");
            }

            set
            {
                this.algorEngine.SetVariable("skw_f", value);
            }
        }

        /// <summary>
        /// Gets or sets the "skw_z" variable.
        /// </summary>
        public dynamic skw_z
        {
            get
            {
                return this.algorEngine.GetVariable("skw_z");
            }

            set
            {
                this.algorEngine.SetVariable("skw_z", value);
            }
        }
        #endregion Field

        #region Misc
        /// <summary>
        /// Gets or sets the "SL" variable.
        /// </summary>
        public dynamic SL
        {
            get
            {
                // The key is upper case, unlike the others, and must stay so to reach the same
                // engine variable.
                return this.algorEngine.GetVariable("SL");
            }

            set
            {
                // Writing here changes the value for every script sharing the engine.
                this.algorEngine.SetVariable("SL", value);
            }
        }
        #endregion

        #endregion Generic
    }
}
