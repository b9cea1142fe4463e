namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Dialogs
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using Nokia.CareSuite.UI.Controls;

    internal sealed partial class HardwareTestDialogView
    {
        private IContainer components = null;
        private CareSuiteButtonPanel testButtonPanel;
        private CareSuiteButton startButton;
        private CareSuiteButton closeButton;
        private PlugInStatus testStatus;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HardwareTestDialogView));
            this.testButtonPanel = new CareSuiteButtonPanel();
            this.closeButton = new CareSuiteButton();
            this.startButton = new CareSuiteButton();
            this.testStatus = new PlugInStatus();
            this.testButtonPanel.SuspendLayout();
            this.SuspendLayout();

            // 
            // testButtonPanel
            // 
            this.testButtonPanel.Controls.Add(this.closeButton);
            this.testButtonPanel.Controls.Add(this.startButton);
            this.testButtonPanel.Dock = DockStyle.Bottom;
            this.testButtonPanel.Location = new System.Drawing.Point(0, 100);
            this.testButtonPanel.Name = "testButtonPanel";
            this.testButtonPanel.Size = new System.Drawing.Size(394, 55);
            this.testButtonPanel.TabIndex = 2;

            // 
            // closeButton
            // 
            this.closeButton.Anchor = (System.Windows.Forms.AnchorStyles)(
                (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |
                System.Windows.Forms.AnchorStyles.Right);
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(288, 10);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(94, 35);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += this.CloseButtonClicked;

            // 
            // startButton
            // 
            this.startButton.Anchor = (System.Windows.Forms.AnchorStyles)(
                (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |
                System.Windows.Forms.AnchorStyles.Right);
            this.startButton.BackColor = System.Drawing.Color.Transparent;
            this.startButton.Location = new System.Drawing.Point(188, 10);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(94, 35);
            this.startButton.TabIndex = 0;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = false;
            this.startButton.Click += this.StartButtonClicked;

            // 
            // testStatus
            // 
            this.testStatus.Anchor = (System.Windows.Forms.AnchorStyles)(
                (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
                 System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.testStatus.AutoSize = true;
            this.testStatus.Location = new System.Drawing.Point(12, 12);
            this.testStatus.Name = "testStatus";
            this.testStatus.Size = new System.Drawing.Size(370, 82);
            this.testStatus.TabIndex = 9;

            // 
            // HardwareTestDialogView
            // 
            this.AcceptButton = this.startButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(394, 155);
            this.Controls.Add(this.testStatus);
            this.Controls.Add(this.testButtonPanel);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "HardwareTestDialogView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "HardwareTestDialog";
            this.testButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
