using QualaTro.Algor;

using System.Security.Principal;

namespace QualaTro.Algor.P1.IxbeNia    //сущность может быть определена глобально, но при этом алгор должен быть в определенном неймспейсе
{
	/// <summary>
	/// ЭЛЕ06_7_4. EDEN.ЭКАД. Карточка "Изменения условий работы,или объема работ,структуры,режима оплаты труда",форма 1
	/// </summary>
	public class HR03_pdz6 : AlgorBase
	{
		/// <summary>
		///XML Выражение 1
		/// </summary>
		public void A02()
		{
			T = ReadField2(new string[]{"pdz6"});   //устанавливаем значение T для сохранения этого значения в аудите

			// Looks up the card's value in Slownik2 and reads column 2 of the matching entry.
			s = DTVRead("Slownik2", ToString(T[0]), 2);

			// Passes only when the dictionary returns the same number as the card holds.
			result = ToInt(s) == ToInt(T[0]);

			return;
		}
	}
}
