/*
 * Exposes a fixed set of variables held by algorEngine as dynamic properties of AlgorBase, so
 * algorithm code can read and assign them like fields. Each property stores nothing itself: the
 * getter calls algorEngine.GetVariable and the setter calls algorEngine.SetVariable, keyed by a
 * string spelled exactly like the property name. Because the state lives only in the engine, a
 * value written through the engine elsewhere shows up here on the next read. algorEngine must be
 * set before any of these properties is used.
 */
using System.Drawing.Drawing2D;
using Newtonsoft.Json;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The string key, not the C# name, selects the engine variable, so a rename must change
        /// both together.
        /// </summary>
        public dynamic kwota_zp
        {
            get { return algorEngine.GetVariable("kwota_zp"); }
            // The assigned value goes to the engine as dynamic with no conversion, so the engine
            // receives whatever type the caller assigns.
            set { algorEngine.SetVariable("kwota_zp", value); }
        }

        public dynamic kwota_zr
        {
            get { return algorEngine.GetVariable("kwota_zr"); }
            set { algorEngine.SetVariable("kwota_zr", value); }
        }

        public dynamic kwota1
        {
            get { return algorEngine.GetVariable("kwota1"); }
            set { algorEngine.SetVariable("kwota1", value); }
        }

        public dynamic kwota2
        {
            get { return algorEngine.GetVariable("kwota2"); }
            set { algorEngine.SetVariable("kwota2", value); }
        }

        public dynamic kwota3
        {
            get { return algorEngine.GetVariable("kwota3"); }
            set { algorEngine.SetVariable("kwota3", value); }
        }

        public dynamic kwota4
        {
            get { return algorEngine.GetVariable("kwota4"); }
            set { algorEngine.SetVariable("kwota4", value); }
        }

        public dynamic kwota5
        {
            get { return algorEngine.GetVariable("kwota5"); }
            set { algorEngine.SetVariable("kwota5", value); }
        }

        public dynamic kwota6
        {
            get { return algorEngine.GetVariable("kwota6"); }
            set { algorEngine.SetVariable("kwota6", value); }
        }

        public dynamic kwotaPK1
        {
            get { return algorEngine.GetVariable("kwotaPK1"); }
            set { algorEngine.SetVariable("kwotaPK1", value); }
        }

        public dynamic kwotaPK2
        {
            get { return algorEngine.GetVariable("kwotaPK2"); }
            set { algorEngine.SetVariable("kwotaPK2", value); }
        }

        /// <summary>
        /// The key keeps the same upper-case spelling as the property; changing one without the
        /// other makes the property use a different key string.
        /// </summary>
        public dynamic KWOTAW
        {
            get { return algorEngine.GetVariable("KWOTAW"); }
            set { algorEngine.SetVariable("KWOTAW", value); }
        }

        public dynamic kwulga
        {
            get { return algorEngine.GetVariable("kwulga"); }
            set { algorEngine.SetVariable("kwulga", value); }
        }

        public dynamic kx
        {
            get { return algorEngine.GetVariable("kx"); }
            set { algorEngine.SetVariable("kx", value); }
        }

        public dynamic kx2
        {
            get { return algorEngine.GetVariable("kx2"); }
            set { algorEngine.SetVariable("kx2", value); }
        }

        public dynamic ky
        {
            get { return algorEngine.GetVariable("ky"); }
            set { algorEngine.SetVariable("ky", value); }
        }

        public dynamic kzb_strona
        {
            get { return algorEngine.GetVariable("kzb_strona"); }
            set { algorEngine.SetVariable("kzb_strona", value); }
        }

        public dynamic l
        {
            get { return algorEngine.GetVariable("l"); }
            set { algorEngine.SetVariable("l", value); }
        }

        /// <summary>
        /// l and L differ only by case, and each passes its own exact spelling as the key.
        /// </summary>
        public dynamic L
        {
            get { return algorEngine.GetVariable("L"); }
            set { algorEngine.SetVariable("L", value); }
        }}
}
