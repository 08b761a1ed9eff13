// Temporary: empty types that FMain needs while their own files are still missing or out of the build.
// Each goes when its real code comes in; the file is gone when the last issue closes.
using DevExpress.XtraEditors;

namespace CRMManager.ModuleManagement
{
    public class FullTextMgmtcs : XtraForm { }
}

namespace CRMManager.ModuleManagement.C5File
{
    public class C5File : XtraForm { }
}

namespace CRMManager.ModuleManagement.C5SQL
{
    public class C5SQL : XtraForm { }
}
