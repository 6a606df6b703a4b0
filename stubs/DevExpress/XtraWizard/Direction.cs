// Stand-in for DevExpress (XtraWizard): which way the wizard is moving.
namespace DevExpress.XtraWizard
{
    public enum Direction { Forward, Backward }
}
