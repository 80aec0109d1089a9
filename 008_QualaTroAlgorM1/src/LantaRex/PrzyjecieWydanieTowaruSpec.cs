/*
 * Validation and refresh hooks on AlgorBase for detail rows of a goods document, with the table
 * name, message prefix and Reverse flag supplied by subclasses. Edit hooks read master field
 * icolor and, when it is empty, show the approved-document message and set result false. A09 also
 * rejects a deduction above the base quantity and quantity changes once wazenia holds a row for
 * this record.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LantaRex
{
	public abstract class PrzyjecieWydanieTowaruSpec : AlgorBase
	{
		protected abstract string From { get; }
		protected abstract string Text { get; }
		protected abstract bool Reverse { get; }
		const long IdKontrPersoKraty = 8;

		/// <summary>
		/// Chooses the weighing record to draw. With no rows it passes a null id. A master
		/// contractor equal to IdKontrPersoKraty uses the master id and drops From's last five
		/// characters, so a 12-character From becomes 7; this needs From of at least five
		/// characters.
		/// </summary>
		void Draw()
		{
			if (CountCP() == 0)
				WeightHelper.Draw(this, "", From, null, null, Reverse);
			else
				if (Equals(ReadFieldMaster("id_kontr_perso")[0], IdKontrPersoKraty)) // a document without a contractor is not the plant's
					WeightHelper.Draw(this, "", From.Substring(0, From.Length - 5), ReadFieldMaster("id")[0], null, Reverse);
				else
					WeightHelper.Draw(this, "", From, ReadField("id")[0], null, Reverse);
		}

		public void A00()
		{
			Draw();
		}

		public void A03()
		{
			Draw();
		}

		public void A04()
		{
			T = (object[])ReadFieldMaster("icolor");
			if (IsEmpty(T[0]))
			{
				ShowM(Text + " towaru zatwierdzone - nie można dodawać pozycji", "Ocynkowania", 0, 2);
				result = false;
			}
		}

		public void A05()
		{
			Draw();
		}

		public void A06()
		{
			DN = (object[])ReadFieldMaster("icolor");
			if (IsEmpty(DN[0]))
			{
				ShowM(Text + " towaru zatwierdzone - nie można poprawiać pozycji", "Ocynkowania", 0, 2);
				result = false;
			}
		}

		public void A07()
		{
			RefreshCounters(MasterPanelName());
		}

		public virtual void A09()
		{
			TGr = (object[])ReadField("ilosc", "odliczyc");
			if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]))
			{
				// Compared only when both are filled; the early return skips the weighing check.
				if (TGr[1] > TGr[0])
				{
					ShowM("Ilość do odliczenia nie może być większą od ilości podstawowej", "Ocynkowania", 0, 2);
					result = false;
					return;
				}
			}
			dynamic ilosc = ReadField("ilosc")[0];
			dynamic ilosc_stara = ReadFieldOld("ilosc")[0];
			long id_table = ReadField("id")[0];
			// An empty old quantity skips the lookup, so first entries are never blocked.
			if (!IsEmpty(ilosc_stara) && ilosc != ilosc_stara)
			{
				SqlSetCommand(string.Format("SELECT EXISTS (SELECT 1 FROM wazenia WHERE (id_table, name_table) = ({0}, '{1}'))", id_table, From));
				SqlOpenQuery();
				if ((bool)ReadSelect()[0])
				{
					ShowM("Nie można zmienić ilości, jeżeli zostało wykonane ważenie podwójne.\nW tym celu na panelu ważenia zmień brutto i tarę.", "Ocynkowania", 0, 2);
					result = false;
				}
			}
		}

		public void A10()
		{
			RefreshCounters(MasterPanelName());
		}

		public virtual void A11()
		{
			DN = (object[])ReadFieldMaster("icolor");
			if (IsEmpty(DN[0]))
			{
				ShowM("Wydanie towaru zatwierdzone - nie można kasować pozycji", "Ocynkowania", 0, 2);
				result = false;
			}
		}

		public void A12()
		{
			RefreshCounters(MasterPanelName());
		}

		public void A16()
		{
			// Blocks only on the WAZENIA panel.
			if (IsEmpty(ReadFieldMaster("icolor")[0]) && SpecPanelName == "WAZENIA")
			{
				ShowM(Text + " zatwierdzone - nie można poprawiać pozycji", "Ocynkowania", 0, 2);
				result = false;
			}
		}

		public void A20()
		{
			Draw();
		}
	}
}
