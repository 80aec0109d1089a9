/*
 * Four request verbs with fixed values 0 to 3, so int casts stay stable.
 */
namespace Eden.Src.AlgorEngine {
    public enum HttpMethod {
        Get = 0,
        Post = 1,
        Put = 2,
        Delete = 3
    }
}
