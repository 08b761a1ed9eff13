/*
 * Pairs an integer position with a fallback string, both set by the constructor and exposed as
 * plain read-write properties without validation.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Columns;

namespace CRMManager.ModuleManagement.C5File
{
    public class HashIndexData
    {
        /// <summary>
        /// Both initializers are always overwritten, because the only constructor assigns both
        /// fields.
        /// </summary>
        private int _SourceIndex = 0;
        private string _DefaultValue = "";

        public int SourceIndex
        {
            get { return _SourceIndex; }
            // Any int is accepted, including negative values.
            set { _SourceIndex = value; }
        }
        public string DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }

        /// <summary>
        /// ハッシュデータ有り
        /// </summary>
        /// <param name="SourceIndex">配列のインデックス</param>
        /// <param name="DefaultValue">デフォルト値</param>
        public HashIndexData(int SourceIndex, string DefaultValue)
        {
            _SourceIndex = SourceIndex;
            _DefaultValue = DefaultValue;
        }
    }
}
