/*
 * Exposes a fixed set of script variables as dynamic properties of AlgorBase, so C# code and
 * scripts run through algorEngine share the same values. Each getter asks the engine for the
 * variable by name on every access, and each setter writes back under that name. The class keeps
 * no copy of its own, so a change made on the engine side shows on the next read.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The key is a separate string literal, so renaming the property leaves the engine
		/// variable named CENA; keep the two in step by hand.
		/// </summary>
		public dynamic CENA
		{
			// The result is typed dynamic, so any member access or operator applied to it by
			// callers is also resolved at run time.
			get { return algorEngine.GetVariable("CENA"); }
			// value is dynamic, so SetVariable is bound at run time from the value's actual type.
			set { algorEngine.SetVariable("CENA", value); }
		}

		public dynamic cena_m
		{
			get { return algorEngine.GetVariable("cena_m"); }
			set { algorEngine.SetVariable("cena_m", value); }
		}

		public dynamic cena0
		{
			get { return algorEngine.GetVariable("cena0"); }
			set { algorEngine.SetVariable("cena0", value); }
		}

		public dynamic cena0w
		{
			get { return algorEngine.GetVariable("cena0w"); }
			set { algorEngine.SetVariable("cena0w", value); }
		}

		public dynamic cena1
		{
			get { return algorEngine.GetVariable("cena1"); }
			set { algorEngine.SetVariable("cena1", value); }
		}

		public dynamic cena2
		{
			get { return algorEngine.GetVariable("cena2"); }
			set { algorEngine.SetVariable("cena2", value); }
		}

		public dynamic cena2n
		{
			get { return algorEngine.GetVariable("cena2n"); }
			set { algorEngine.SetVariable("cena2n", value); }
		}

		public dynamic ceny
		{
			get { return algorEngine.GetVariable("ceny"); }
			set { algorEngine.SetVariable("ceny", value); }
		}

		public dynamic ch
		{
			get { return algorEngine.GetVariable("ch"); }
			set { algorEngine.SetVariable("ch", value); }
		}

		public dynamic charak
		{
			get { return algorEngine.GetVariable("charak"); }
			set { algorEngine.SetVariable("charak", value); }
		}

		public dynamic charak_long
		{
			get { return algorEngine.GetVariable("charak_long"); }
			set { algorEngine.SetVariable("charak_long", value); }
		}

		public dynamic choiceList
		{
			get { return algorEngine.GetVariable("choiceList"); }
			set { algorEngine.SetVariable("choiceList", value); }
		}

		public dynamic cia
		{
			get { return algorEngine.GetVariable("cia"); }
			set { algorEngine.SetVariable("cia", value); }
		}

		public dynamic cid_projekt
		{
			get { return algorEngine.GetVariable("cid_projekt"); }
			set { algorEngine.SetVariable("cid_projekt", value); }
		}

		public dynamic ckum
		{
			get { return algorEngine.GetVariable("ckum"); }
			set { algorEngine.SetVariable("ckum", value); }
		}

		public dynamic cnn
		{
			get { return algorEngine.GetVariable("cnn"); }
			set { algorEngine.SetVariable("cnn", value); }
		}

		public dynamic cnum
		{
			get { return algorEngine.GetVariable("cnum"); }
			set { algorEngine.SetVariable("cnum", value); }
		}

		/// <summary>
		/// Same pattern as the other properties: no caching, and reads and writes go straight to
		/// the engine under the key co.
		/// </summary>
		public dynamic co
		{
			get { return algorEngine.GetVariable("co"); }
			set { algorEngine.SetVariable("co", value); }
		}
	}
}
