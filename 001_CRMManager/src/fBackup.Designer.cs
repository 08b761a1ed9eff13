namespace CRMManager
{
    partial class fBackup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControlDatabase = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDatabaseName = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonBackup = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlDatabase
            // 
            this.labelControlDatabase.Location = new System.Drawing.Point(12, 15);
            this.labelControlDatabase.Name = "labelControlDatabase";
            this.labelControlDatabase.Size = new System.Drawing.Size(100, 20);
            this.labelControlDatabase.Text = "Database";
            // 
            // labelControlDatabaseName
            // 
            this.labelControlDatabaseName.Location = new System.Drawing.Point(120, 15);
            this.labelControlDatabaseName.Name = "labelControlDatabaseName";
            this.labelControlDatabaseName.Size = new System.Drawing.Size(220, 20);
            // 
            // simpleButtonBackup
            // 
            this.simpleButtonBackup.Location = new System.Drawing.Point(350, 12);
            this.simpleButtonBackup.Name = "simpleButtonBackup";
            this.simpleButtonBackup.Size = new System.Drawing.Size(90, 23);
            this.simpleButtonBackup.TabIndex = 0;
            this.simpleButtonBackup.Text = "Backup...";
            this.simpleButtonBackup.Click += new System.EventHandler(this.simpleButtonBackup_Click);
            // 
            // memoEdit1
            // 
            this.memoEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit1.Location = new System.Drawing.Point(12, 48);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(428, 200);
            this.memoEdit1.TabIndex = 1;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "bak";
            this.saveFileDialog1.Filter = "Backup files (*.bak)|*.bak|All files (*.*)|*.*";
            // 
            // fBackup
            // 
            this.ClientSize = new System.Drawing.Size(452, 260);
            this.Controls.Add(this.labelControlDatabase);
            this.Controls.Add(this.labelControlDatabaseName);
            this.Controls.Add(this.simpleButtonBackup);
            this.Controls.Add(this.memoEdit1);
            this.Name = "fBackup";
            this.Text = "Backup";
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlDatabase;
        private DevExpress.XtraEditors.LabelControl labelControlDatabaseName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBackup;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
