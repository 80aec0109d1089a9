/*
 * HasSymbolAndMatch equals HasSymbol | HasMatch, so bit tests see both states.
 */
namespace Eden.Src.Base {
    enum MatchState {
        HasSymbol = 0b0001,
        HasMatch = 0b0010,
        HasSymbolAndMatch = 0b0011
    }
}
