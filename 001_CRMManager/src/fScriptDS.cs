using System.Data;

namespace CRMManager
{
    /// <summary>
    /// The messages of a script run, one row a message, shown in fScript's grid.
    /// </summary>
    public class fScriptDS : DataSet
    {
        public fScriptDS()
        {
            Tables.Add(new DataTable("Messages"));
            Messages.Columns.Add("Message", typeof(string));
        }

        public DataTable Messages
        {
            get { return Tables["Messages"]; }
        }
    }
}
