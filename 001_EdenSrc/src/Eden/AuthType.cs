/*
 * Two authentication modes with fixed values 0 and 1.
 */
namespace Eden {
    public enum AuthType {
        Cert = 0,
        Pass = 1
    }
}
