namespace CRMManager
{
    partial class test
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
            this.SuspendLayout();
            // 
            // test
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "test";
            this.Text = "test";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
