/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase, so algorithm code can
 * read and write them like fields. No property stores anything itself. Each getter calls
 * GetVariable and each setter calls SetVariable with a fixed key string equal to the property
 * name, so every read returns whatever value the engine holds at that moment.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// Because the type is dynamic, member access and operators on the returned value are bound
		/// at run time, so a misuse only fails when that code executes.
		/// </summary>
		public dynamic ma_rok
		{
			get { return algorEngine.GetVariable("ma_rok"); }
			set { algorEngine.SetVariable("ma_rok", value); }
		}

		public dynamic ma_sal
		{
			get { return algorEngine.GetVariable("ma_sal"); }
			set { algorEngine.SetVariable("ma_sal", value); }
		}

		public dynamic mag
		{
			get { return algorEngine.GetVariable("mag"); }
			set { algorEngine.SetVariable("mag", value); }
		}

		/// <summary>
		/// mag, Mag and MAG pass three different key strings; they share one value only if the
		/// engine matches keys without regard to case.
		/// </summary>
		public dynamic Mag
		{
			get { return algorEngine.GetVariable("Mag"); }
			set { algorEngine.SetVariable("Mag", value); }
		}

		public dynamic MAG
		{
			get { return algorEngine.GetVariable("MAG"); }
			set { algorEngine.SetVariable("MAG", value); }
		}

		public dynamic magazyn
		{
			get { return algorEngine.GetVariable("magazyn"); }
			set { algorEngine.SetVariable("magazyn", value); }
		}

		public dynamic male_duze
		{
			get { return algorEngine.GetVariable("male_duze"); }
			set { algorEngine.SetVariable("male_duze", value); }
		}

		public dynamic maluj
		{
			get { return algorEngine.GetVariable("maluj"); }
			set { algorEngine.SetVariable("maluj", value); }
		}

		/// <summary>
		/// map_name0 to map_name3 each use a separate literal key with no indexed access, so
		/// another name needs another property.
		/// </summary>
		public dynamic map_name0
		{
			get { return algorEngine.GetVariable("map_name0"); }
			set { algorEngine.SetVariable("map_name0", value); }
		}

		public dynamic map_name1
		{
			get { return algorEngine.GetVariable("map_name1"); }
			set { algorEngine.SetVariable("map_name1", value); }
		}

		public dynamic map_name2
		{
			get { return algorEngine.GetVariable("map_name2"); }
			set { algorEngine.SetVariable("map_name2", value); }
		}

		public dynamic map_name3
		{
			get { return algorEngine.GetVariable("map_name3"); }
			set { algorEngine.SetVariable("map_name3", value); }
		}

		public dynamic mapb
		{
			get { return algorEngine.GetVariable("mapb"); }
			set { algorEngine.SetVariable("mapb", value); }
		}

		public dynamic marg
		{
			get { return algorEngine.GetVariable("marg"); }
			set { algorEngine.SetVariable("marg", value); }
		}

		public dynamic margines
		{
			get { return algorEngine.GetVariable("margines"); }
			set { algorEngine.SetVariable("margines", value); }
		}

		public dynamic masa
		{
			get { return algorEngine.GetVariable("masa"); }
			set { algorEngine.SetVariable("masa", value); }
		}

		public dynamic masa_p
		{
			get { return algorEngine.GetVariable("masa_p"); }
			set { algorEngine.SetVariable("masa_p", value); }
		}

		public dynamic maska
		{
			get { return algorEngine.GetVariable("maska"); }
			set { algorEngine.SetVariable("maska", value); }
		}
	}
}
