/*
 * Exposes named variables held by the algorithm engine as dynamic properties on AlgorBase. Each
 * property keeps no state of its own: its getter passes a fixed name string to
 * algorEngine.GetVariable, and its setter passes the same string with the new value to
 * algorEngine.SetVariable. Every read and write therefore goes through the engine and sees
 * whatever the engine holds under that name at that moment. Because the values are dynamic, member
 * access and conversions on them are checked only at run time.
 */
namespace QualaTro.Algor
{
    using System;

    public abstract partial class AlgorBase
    {
        #region Business Object

        /// <summary>
        /// The property name and its string key are kept identical; renaming one without the other
        /// makes the property read and write a different engine variable.
        /// </summary>
        public dynamic b_pd
        {
            get
            {
                // Each get asks the engine again, so nothing is cached between two reads of the
                // same property.
                return this.algorEngine.GetVariable("b_pd");
            }
            set
            {
                // Because value is dynamic, this call is bound at run time, and any overload of
                // SetVariable is chosen by the actual type of the assigned value.
                this.algorEngine.SetVariable("b_pd", value);
            }
        }

        public dynamic b_plan
        {
            get
            {
                return this.algorEngine.GetVariable("b_plan");
            }
            set
            {
                this.algorEngine.SetVariable("b_plan", value);
            }
        }

        public dynamic b_plan_wykon
        {
            get
            {
                return this.algorEngine.GetVariable("b_plan_wykon");
            }
            set
            {
                this.algorEngine.SetVariable("b_plan_wykon", value);
            }
        }

        /// <summary>
        /// The _BO suffix makes a separate key, so b_plan_wykon and b_plan_wykon_BO never share a
        /// value.
        /// </summary>
        public dynamic b_plan_wykon_BO
        {
            get
            {
                return this.algorEngine.GetVariable("b_plan_wykon_BO");
            }
            set
            {
                this.algorEngine.SetVariable("b_plan_wykon_BO", value);
            }
        }

        public dynamic b_powt
        {
            get
            {
                return this.algorEngine.GetVariable("b_powt");
            }
            set
            {
                this.algorEngine.SetVariable("b_powt", value);
            }
        }

        public dynamic b_praca
        {
            get
            {
                return this.algorEngine.GetVariable("b_praca");
            }
            set
            {
                this.algorEngine.SetVariable("b_praca", value);
            }
        }

        public dynamic b_proczaaw
        {
            get
            {
                return this.algorEngine.GetVariable("b_proczaaw");
            }
            set
            {
                this.algorEngine.SetVariable("b_proczaaw", value);
            }
        }

        public dynamic b_prrmm_k
        {
            get
            {
                return this.algorEngine.GetVariable("b_prrmm_k");
            }
            set
            {
                this.algorEngine.SetVariable("b_prrmm_k", value);
            }
        }

        /// <summary>
        /// b_prrmm_p and b_prrmm_k use keys that differ only in their last letter; swapping the two
        /// strings would silently exchange the values without any compile-time error.
        /// </summary>
        public dynamic b_prrmm_p
        {
            get
            {
                return this.algorEngine.GetVariable("b_prrmm_p");
            }
            set
            {
                this.algorEngine.SetVariable("b_prrmm_p", value);
            }
        }

        public dynamic b_pyt_og
        {
            get
            {
                return this.algorEngine.GetVariable("b_pyt_og");
            }
            set
            {
                this.algorEngine.SetVariable("b_pyt_og", value);
            }
        }

        public dynamic b_spzap
        {
            get
            {
                return this.algorEngine.GetVariable("b_spzap");
            }
            set
            {
                this.algorEngine.SetVariable("b_spzap", value);
            }
        }

        public dynamic b_start
        {
            get
            {
                return this.algorEngine.GetVariable("b_start");
            }
            set
            {
                this.algorEngine.SetVariable("b_start", value);
            }
        }

        public dynamic b_strona
        {
            get
            {
                return this.algorEngine.GetVariable("b_strona");
            }
            set
            {
                this.algorEngine.SetVariable("b_strona", value);
            }
        }

        public dynamic b_where
        {
            get
            {
                return this.algorEngine.GetVariable("b_where");
            }
            set
            {
                this.algorEngine.SetVariable("b_where", value);
            }
        }

        /// <summary>
        /// b_wykon and b_wykon_BO form a pair like b_plan_wykon and b_plan_wykon_BO, each with its
        /// own key.
        /// </summary>
        public dynamic b_wykon
        {
            get
            {
                return this.algorEngine.GetVariable("b_wykon");
            }
            set
            {
                this.algorEngine.SetVariable("b_wykon", value);
            }
        }

        public dynamic b_wykon_BO
        {
            get
            {
                return this.algorEngine.GetVariable("b_wykon_BO");
            }
            set
            {
                this.algorEngine.SetVariable("b_wykon_BO", value);
            }
        }

        /// <summary>
        /// b1 and b2 forward to engine variables named "b1" and "b2" in the same way as the longer
        /// names above.
        /// </summary>
        public dynamic b1
        {
            get
            {
                return this.algorEngine.GetVariable("b1");
            }
            set
            {
                this.algorEngine.SetVariable("b1", value);
            }
        }

        public dynamic b2
        {
            get
            {
                return this.algorEngine.GetVariable("b2");
            }
            set
            {
                this.algorEngine.SetVariable("b2", value);
            }
        }

        #endregion
    }
}
