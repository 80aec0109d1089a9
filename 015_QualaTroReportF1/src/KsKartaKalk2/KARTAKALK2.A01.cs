/*
 * Prints one report row from t1, handling group breaks first. When the key t1[3] changes, it
 * spaces the key at the KALK positions, takes the page and zero-row flags of the level matching
 * the key length, and prints a header, new page or group heading with optional OPIS text. It then
 * prints the skipped tq rows if zero rows are on, and finally t1 itself unless t1[5] is 99 or
 * more.
 */
#pragma warning disable 108, 114, 219, 162
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk2
{
	public partial class KARTAKALK2 : ReportBase
	{
		public void A01()
		{
			brak_rekordow = false;
			zle_new = t1[3];

			if (zle_new != zle_old)
			{
				if (zle_old != "<><>")
					A71();

				k_pop = -1;
				zle_old = zle_new;
				zle_dru = zle_new;
				// Gives the key length up to its first "x", so "4012" gives 4.
				dl_kumul = IndexOf(zle_new + "x", "x");
				j = 0;

				for (int poz = 6; poz > 0; poz--)
				{
					if (KALK[poz] != 0)
					{
						zle_dru = Insert(zle_dru, KALK[poz] + j, " ");
						j += 1;
					}

					if (KALK[poz] == dl_kumul)
					{
						dru_page = ToBool(dru_pageT[poz]);
						dru_zero = ToBool(dru_zeroT[poz]);
					}
				}

				if (startuj)
				{
					startuj = false;
					dru_page_old = dru_page;
					Header(raportShort, 91);
				}
				else
				{
					int by = GetPosY();

					// A new page starts when the new or previous group asks for one, or the
					// position is past 260.
					if (dru_page || dru_page_old || by > 260)
						NowaStrona();
					else
					{
						LineMove(1, 8);
						DruY("e10", "", KALK[8] + " " + zle_dru, "", t1[4], "", "", "", "", "", "");
						DruT("p21", TTytul);
					}

					dru_page_old = dru_page;
				}

				if (b_opis)
				{
					konto = KALK[8] + Replace(zle_dru, " ", "");
					TOPIS = Tabl("_", "_", "_", "_", "_", "_", "_", "_", "_", "_", "_", "_", "_", "_", "_", "_", "_", "_", "_");
					wp = DTVRead("OPIS", konto, 2);

					if (!IsEmpty(wp))
					{
						TOPIS = DTVTabl("OPIS", konto);

						if (TablCount(TOPIS) > 0)
						{
							if (TOPIS[1] == konto)
							{
								for (int pod = 1; pod < 16; pod++)
									if (TYT[pod] != "")
										DruP("p11", "", TYT[pod], TOPIS[pod + 2], "", "", "", "", "", "");

								LineMove(-1, "p10");
								DruP("p10", "", "", "", "", "", "", "", "", "");
							};
						};
					};
				};
			};

			if (dru_zero)
			{
				k = 0;
				k1 = -1;
				k2 = k_max;

				// With tq0 ascending, k1 ends at the last index not above k_pop and k2 at the last
				// below t1[0]; for example tq0 = 1,3,5,7 with k_pop 1 and t1[0] 7 prints indexes 1
				// and 2.
				foreach (var kk in tq0)
				{
					k1 = kk <= k_pop ? k : k1;
					k2 = kk < t1[0] ? k : k2;
					k += 1;
				};

				k1 = tq0[0] == t1[0] ? k_max + 1 : k1;

				for (var tc = k1 + 1; tc <= k2; tc++)
				{
					if (!IsEmpty(tq2[tc]))
					{
						pi = tq2[tc];

						if (pi < 99)
						{
							A72();
							TPuste[1] = tq1[tc];
							DruT(p, TPuste);
						};
					};
				};

				k_pop = t1[0];
			};

			pi = t1[5];

			if (pi < 99)
			{
				A72();
				TW = t1[6];

				if (b_pa)
					TK = Tabl(t1[1], t1[2]);
				else
					TK = Tabl("", t1[2]);

				// Column 14 is TW[9] minus TW[6] and column 13 is TW[9] minus TW[3]; any other
				// number takes TW at one less.
				foreach (var te in TKol)
					if (te == 14) TK = TablAdd(TK, ToDecimal(TW[9]) - ToDecimal(TW[6]));
					else if (te == 13) TK = TablAdd(TK, ToDecimal(TW[9]) - ToDecimal(TW[3]));
					else TK = TablAdd(TK, TW[te - 1]);

				DruT(p, TK);
			};
		}
	}
}
