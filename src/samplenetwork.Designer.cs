namespace Tek6
{
    partial class samplenetwork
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

        private void InitializeComponent()
        {
            this.RouterConfig = new System.Windows.Forms.TextBox();
            this.networkDesc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // RouterConfig
            // 
            this.RouterConfig.Location = new System.Drawing.Point(560, 12);
            this.RouterConfig.Multiline = true;
            this.RouterConfig.Name = "RouterConfig";
            this.RouterConfig.ReadOnly = true;
            this.RouterConfig.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.RouterConfig.Size = new System.Drawing.Size(420, 640);
            this.RouterConfig.TabIndex = 0;
            // 
            // networkDesc
            // 
            this.networkDesc.Location = new System.Drawing.Point(12, 630);
            this.networkDesc.Name = "networkDesc";
            this.networkDesc.Size = new System.Drawing.Size(530, 30);
            this.networkDesc.TabIndex = 1;
            // 
            // samplenetwork
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(992, 664);
            this.Controls.Add(this.RouterConfig);
            this.Controls.Add(this.networkDesc);
            this.Name = "samplenetwork";
            this.Text = "Sample Network";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox RouterConfig;
        public System.Windows.Forms.Label networkDesc;
    }
}
