/*
 * Reacts to two PA08 actions by refreshing the grid for two Combo values, or resetting painter
 * parameters when CountCP(0) is zero.
 */
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.GalroNix;
public partial class PA08 : AlgorBase {
  public void A13() {
    if (Combo == "PA08CBROK" || Combo == "PA08CBMC") {
      GridRefresh("PA08"); }}
  public void A20() {
    if (CountCP(0) == 0) {
      PainterParamsClear();
      RefreshPcBox(); }}
  }
