/*
 * Declares an empty public class with no members or base type.
 */
namespace DevExpress.DashboardWeb {
    public class ResFinder {
    }
}
