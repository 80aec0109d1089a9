/*
 * Three rate tables with explicit values 0 to 2 for storage.
 */
namespace Eden.Src.AlgorEngine {
    public enum NBPRateTables {
        TableA = 0,
        TableB = 1,
        TableC = 2
    }
}
