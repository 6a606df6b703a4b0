// Stand-in for DevExpress (XtraWizard): the pages of a wizard, in order.
using System.Collections.Generic;

namespace DevExpress.XtraWizard
{
    public class WizardPageCollection : List<BaseWizardPage>
    {
    }
}
