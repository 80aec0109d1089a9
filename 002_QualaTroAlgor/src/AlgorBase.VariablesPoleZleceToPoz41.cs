using QualaTro.Algor;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        public dynamic pole_zlece
        {
            get
            {
                return algorEngine.GetVariable("pole_zlece");
            }
            set
            {
                algorEngine.SetVariable("pole_zlece", value);
            }
        }

		public dynamic popraw
        {
            get
            {
                return algorEngine.GetVariable("popraw");
            }
            set
            {
                algorEngine.SetVariable("popraw", value);
            }
        }

		public dynamic POPRAWA
        {
            get
            {
                return algorEngine.GetVariable("POPRAWA");
            }
            set
            {
                algorEngine.SetVariable("POPRAWA", value);
            }
        }

		public dynamic poradnia
        {
            get
            {
                return algorEngine.GetVariable("poradnia");
            }
            set
            {
                algorEngine.SetVariable("poradnia", value);
            }
        }

		public dynamic powiat
        {
            get
            {
                return algorEngine.GetVariable("powiat");
            }
            set
            {
                algorEngine.SetVariable("powiat", value);
            }
        }

		public dynamic powod
        {
            get
            {
                return algorEngine.GetVariable("powod");
            }
            set
            {
                algorEngine.SetVariable("powod", value);
            }
        }

		public dynamic poz
        {
            get
            {
                return algorEngine.GetVariable("poz");
            }
            set
            {
                algorEngine.SetVariable("poz", value);
            }
        }

		public dynamic poz_nag
        {
            get
            {
                return algorEngine.GetVariable("poz_nag");
            }
            set
            {
                algorEngine.SetVariable("poz_nag", value);
            }
        }

		public dynamic poz_y
        {
            get
            {
                return algorEngine.GetVariable("poz_y");
            }
            set
            {
                algorEngine.SetVariable("poz_y", value);
            }
        }

		public dynamic poz26
        {
            get
            {
                return algorEngine.GetVariable("poz26");
            }
            set
            {
                algorEngine.SetVariable("poz26", value);
            }
        }

		public dynamic poz27
        {
            get
            {
                return algorEngine.GetVariable("poz27");
            }
            set
            {
                algorEngine.SetVariable("poz27", value);
            }
        }

		public dynamic poz31
        {
            get
            {
                return algorEngine.GetVariable("poz31");
            }
            set
            {
                algorEngine.SetVariable("poz31", value);
            }
        }

		public dynamic poz34
        {
            get
            {
                return algorEngine.GetVariable("poz34");
            }
            set
            {
                algorEngine.SetVariable("poz34", value);
            }
        }

		public dynamic poz35
        {
            get
            {
                return algorEngine.GetVariable("poz35");
            }
            set
            {
                algorEngine.SetVariable("poz35", value);
            }
        }

		public dynamic poz36
        {
            get
            {
                return algorEngine.GetVariable("poz36");
            }
            set
            {
                algorEngine.SetVariable("poz36", value);
            }
        }

		public dynamic poz37
        {
            get
            {
                return algorEngine.GetVariable("poz37");
            }
            set
            {
                algorEngine.SetVariable("poz37", value);
            }
        }

		public dynamic poz38
        {
            get
            {
                return algorEngine.GetVariable("poz38");
            }
            set
            {
                algorEngine.SetVariable("poz38", value);
            }
        }

		public dynamic poz41
        {
            get
            {
                return algorEngine.GetVariable("poz41");
            }
            set
            {
                algorEngine.SetVariable("poz41", value);
            }
        }
    }
}
