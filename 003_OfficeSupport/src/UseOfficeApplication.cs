/*
 * Three-level setting, valued 0 to 2, for whether an office application is used.
 */
namespace OfficeSupport {
    public enum UseOfficeApplication {
        DontUse = 0,
        UseIfExists = 1,
        Use = 2
    }
}
