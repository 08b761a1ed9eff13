// Temporary: empty types that FMain needs while their own files are still missing or out of the build.
// Each goes when its real code comes in; the file is gone when the last issue closes.
using DevExpress.XtraEditors;

namespace CRMManager
{
    public class FormImport : XtraForm { }
}

namespace CRMManager.Wizards
{
    public class fMergeExternal : XtraForm { }
}
