/*
 * Exposes named engine variables as dynamic properties of AlgorBase, each getter reading and each
 * setter writing through algorEngine by a string key. The class holds no copy, so every read goes
 * back to algorEngine and sees the latest write made under that key. Being dynamic, the values
 * have member access and conversions resolved at run time, not checked by the compiler.
 */
using System.Dynamic;
using System.Runtime.CompilerServices;
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {


        /// <summary>
        /// Every property follows one pattern: the key literal equals the property name, so
        /// renaming a property leaves its key unchanged unless the string is edited too.
        /// </summary>
        public dynamic zbiorczy
            {
            // Reads are not cached here; two reads in a row call GetVariable twice.
            get { return algorEngine.GetVariable("zbiorczy"); }
            // The assigned value goes to SetVariable as is, with no type or null check in this
            // setter.
            set { algorEngine.SetVariable("zbiorczy", value); }
            }
        public dynamic zero
            {
            get { return algorEngine.GetVariable("zero"); }
            set { algorEngine.SetVariable("zero", value); }
            }
        public dynamic zero_rap
            {
            get { return algorEngine.GetVariable("zero_rap"); }
            set { algorEngine.SetVariable("zero_rap", value); }
            }
        public dynamic zerowe
            {
            get { return algorEngine.GetVariable("zerowe"); }
            set { algorEngine.SetVariable("zerowe", value); }
            }
        public dynamic zest_zb
            {
            get { return algorEngine.GetVariable("zest_zb"); }
            set { algorEngine.SetVariable("zest_zb", value); }
            }
        public dynamic zl
            {
            get { return algorEngine.GetVariable("zl"); }
            set { algorEngine.SetVariable("zl", value); }
            }
        public dynamic zl_ak
            {
            get { return algorEngine.GetVariable("zl_ak"); }
            set { algorEngine.SetVariable("zl_ak", value); }
            }
        public dynamic zle_dru
            {
            get { return algorEngine.GetVariable("zle_dru"); }
            set { algorEngine.SetVariable("zle_dru", value); }
            }
        public dynamic zle_new
            {
            get { return algorEngine.GetVariable("zle_new"); }
            set { algorEngine.SetVariable("zle_new", value); }
            }
        public dynamic zle_old
            {
            get { return algorEngine.GetVariable("zle_old"); }
            set { algorEngine.SetVariable("zle_old", value); }
            }
        public dynamic zlec
            {
            get { return algorEngine.GetVariable("zlec"); }
            set { algorEngine.SetVariable("zlec", value); }
            }
        /// <summary>
        /// ZLECE, zlec and zlecenie each pass their own key text to algorEngine.
        /// </summary>
        public dynamic ZLECE
            {
            get { return algorEngine.GetVariable("ZLECE"); }
            set { algorEngine.SetVariable("ZLECE", value); }
            }
        public dynamic zlecenie
            {
            get { return algorEngine.GetVariable("zlecenie"); }
            set { algorEngine.SetVariable("zlecenie", value); }
            }
        public dynamic zleceniobiorcy
            {
            get { return algorEngine.GetVariable("zleceniobiorcy"); }
            set { algorEngine.SetVariable("zleceniobiorcy", value); }
            }
        public dynamic zlepr
            {
            get { return algorEngine.GetVariable("zlepr"); }
            set { algorEngine.SetVariable("zlepr", value); }
            }
        /// <summary>
        /// ZLEPR and zlepr differ only in letter case, and so do their keys; whether they reach one
        /// variable depends on how algorEngine compares names.
        /// </summary>
        public dynamic ZLEPR
            {
            get { return algorEngine.GetVariable("ZLEPR"); }
            set { algorEngine.SetVariable("ZLEPR", value); }
            }
        public dynamic zlew
            {
            get { return algorEngine.GetVariable("zlew"); }
            set { algorEngine.SetVariable("zlew", value); }
            }
        /// <summary>
        /// Adding a variable means copying this get and set pair with a matching key string.
        /// </summary>
        public dynamic zm
            {
            get { return algorEngine.GetVariable("zm"); }
            set { algorEngine.SetVariable("zm", value); }
            }

    }
}
