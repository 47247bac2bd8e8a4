namespace Tek6
{
    partial class MainForm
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
            this.prefixLabel = new System.Windows.Forms.Label();
            this.prefixBox = new System.Windows.Forms.TextBox();
            this.subnetLabel = new System.Windows.Forms.Label();
            this.subnetCount = new System.Windows.Forms.ComboBox();
            this.calculateButton = new System.Windows.Forms.Button();
            this.subnetList = new System.Windows.Forms.ListBox();
            this.prefixResult = new System.Windows.Forms.Label();
            this.macLabel = new System.Windows.Forms.Label();
            this.macBox = new System.Windows.Forms.TextBox();
            this.eui64Button = new System.Windows.Forms.Button();
            this.eui64Result = new System.Windows.Forms.Label();
            this.routerLabel = new System.Windows.Forms.Label();
            this.routerCount = new System.Windows.Forms.NumericUpDown();
            this.sampleNetworkButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.routerCount)).BeginInit();
            this.SuspendLayout();
            // 
            // prefixLabel
            // 
            this.prefixLabel.Location = new System.Drawing.Point(12, 15);
            this.prefixLabel.Name = "prefixLabel";
            this.prefixLabel.Size = new System.Drawing.Size(90, 20);
            this.prefixLabel.Text = "IPv6 prefix:";
            // 
            // prefixBox
            // 
            this.prefixBox.Location = new System.Drawing.Point(105, 12);
            this.prefixBox.Name = "prefixBox";
            this.prefixBox.Size = new System.Drawing.Size(200, 20);
            this.prefixBox.TabIndex = 0;
            // 
            // subnetLabel
            // 
            this.subnetLabel.Location = new System.Drawing.Point(320, 15);
            this.subnetLabel.Name = "subnetLabel";
            this.subnetLabel.Size = new System.Drawing.Size(60, 20);
            this.subnetLabel.Text = "Subnets:";
            // 
            // subnetCount
            // 
            this.subnetCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.subnetCount.Location = new System.Drawing.Point(380, 12);
            this.subnetCount.Name = "subnetCount";
            this.subnetCount.Size = new System.Drawing.Size(80, 21);
            this.subnetCount.TabIndex = 1;
            // 
            // calculateButton
            // 
            this.calculateButton.Location = new System.Drawing.Point(475, 10);
            this.calculateButton.Name = "calculateButton";
            this.calculateButton.Size = new System.Drawing.Size(105, 25);
            this.calculateButton.TabIndex = 2;
            this.calculateButton.Text = "Calculate";
            this.calculateButton.Click += new System.EventHandler(this.calculateButton_Click);
            // 
            // subnetList
            // 
            this.subnetList.Location = new System.Drawing.Point(12, 45);
            this.subnetList.Name = "subnetList";
            this.subnetList.Size = new System.Drawing.Size(568, 290);
            this.subnetList.TabIndex = 3;
            // 
            // prefixResult
            // 
            this.prefixResult.Location = new System.Drawing.Point(12, 345);
            this.prefixResult.Name = "prefixResult";
            this.prefixResult.Size = new System.Drawing.Size(568, 20);
            // 
            // macLabel
            // 
            this.macLabel.Location = new System.Drawing.Point(12, 385);
            this.macLabel.Name = "macLabel";
            this.macLabel.Size = new System.Drawing.Size(90, 20);
            this.macLabel.Text = "MAC address:";
            // 
            // macBox
            // 
            this.macBox.Location = new System.Drawing.Point(105, 382);
            this.macBox.Name = "macBox";
            this.macBox.Size = new System.Drawing.Size(200, 20);
            this.macBox.TabIndex = 4;
            // 
            // eui64Button
            // 
            this.eui64Button.Location = new System.Drawing.Point(320, 380);
            this.eui64Button.Name = "eui64Button";
            this.eui64Button.Size = new System.Drawing.Size(80, 25);
            this.eui64Button.TabIndex = 5;
            this.eui64Button.Text = "EUI-64";
            this.eui64Button.Click += new System.EventHandler(this.eui64Button_Click);
            // 
            // eui64Result
            // 
            this.eui64Result.Location = new System.Drawing.Point(410, 385);
            this.eui64Result.Name = "eui64Result";
            this.eui64Result.Size = new System.Drawing.Size(330, 20);
            // 
            // routerLabel
            // 
            this.routerLabel.Location = new System.Drawing.Point(12, 425);
            this.routerLabel.Name = "routerLabel";
            this.routerLabel.Size = new System.Drawing.Size(90, 20);
            this.routerLabel.Text = "Routers:";
            // 
            // routerCount
            // 
            this.routerCount.Location = new System.Drawing.Point(105, 422);
            this.routerCount.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.routerCount.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.routerCount.Name = "routerCount";
            this.routerCount.Size = new System.Drawing.Size(60, 20);
            this.routerCount.TabIndex = 6;
            this.routerCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // sampleNetworkButton
            // 
            this.sampleNetworkButton.Location = new System.Drawing.Point(180, 420);
            this.sampleNetworkButton.Name = "sampleNetworkButton";
            this.sampleNetworkButton.Size = new System.Drawing.Size(125, 25);
            this.sampleNetworkButton.TabIndex = 7;
            this.sampleNetworkButton.Text = "Sample Network";
            this.sampleNetworkButton.Click += new System.EventHandler(this.sampleNetworkButton_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(752, 460);
            this.Controls.Add(this.prefixLabel);
            this.Controls.Add(this.prefixBox);
            this.Controls.Add(this.subnetLabel);
            this.Controls.Add(this.subnetCount);
            this.Controls.Add(this.calculateButton);
            this.Controls.Add(this.subnetList);
            this.Controls.Add(this.prefixResult);
            this.Controls.Add(this.macLabel);
            this.Controls.Add(this.macBox);
            this.Controls.Add(this.eui64Button);
            this.Controls.Add(this.eui64Result);
            this.Controls.Add(this.routerLabel);
            this.Controls.Add(this.routerCount);
            this.Controls.Add(this.sampleNetworkButton);
            this.Name = "MainForm";
            this.Text = "IPv6 Subnets, EUI-64 and Sample Network";
            ((System.ComponentModel.ISupportInitialize)(this.routerCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label prefixLabel;
        internal System.Windows.Forms.TextBox prefixBox;
        private System.Windows.Forms.Label subnetLabel;
        internal System.Windows.Forms.ComboBox subnetCount;
        internal System.Windows.Forms.Button calculateButton;
        internal System.Windows.Forms.ListBox subnetList;
        internal System.Windows.Forms.Label prefixResult;
        private System.Windows.Forms.Label macLabel;
        internal System.Windows.Forms.TextBox macBox;
        internal System.Windows.Forms.Button eui64Button;
        internal System.Windows.Forms.Label eui64Result;
        private System.Windows.Forms.Label routerLabel;
        internal System.Windows.Forms.NumericUpDown routerCount;
        internal System.Windows.Forms.Button sampleNetworkButton;
    }
}
