// Temporary: empty types that FMain needs while their own files are still missing or out of the build.
// Each goes when its real code comes in; the file is gone when the last issue closes.
using DevExpress.XtraEditors;

namespace CRMManager
{
    public class fUserMgmt : XtraForm { }
    public class FUtilities : XtraForm { }
    public class fPhoneCodeEdit : XtraForm { }
    public class fBackup : XtraForm { }
    public class test : XtraForm { }

    public class DBDirect
    {
        public class ContactDataTable : System.Data.DataTable { }
        public class ContactRow { public string Mail; public int ContactId; }
    }
}

namespace CRMManager.DBDirectTableAdapters
{
    public partial class QueriesTableAdapter { public void UpdateOccupationMail(string mail, int contactId) { } }
    public class ContactTableAdapter { public void Fill(DBDirect.ContactDataTable t) { } public void Update(DBDirect.ContactDataTable t) { } }
}

namespace CRMManager.MainDSTableAdapters
{
    public class QueriesTableAdapter { public void UpdateNumEmployees(int id, int n) { } public void UpdateTurnOver(decimal t, int id) { } }
}

namespace CRMManager.Wizards
{
    public class WizCreateDatabase : XtraForm { }
    public class WizCreatePersonalDatabase : XtraForm { }
    public class fMergeExternal : XtraForm { }
}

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
