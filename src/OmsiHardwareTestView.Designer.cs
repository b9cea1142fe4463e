namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    using System.ComponentModel;

    using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls;
    using Nokia.CareSuite.UI.Controls;
    using Nokia.CareSuite.UI.Controls.Plugin;
    using System.Drawing;
    using System.Windows.Forms;

    public sealed partial class OmsiHardwareTestView
    {
        private IContainer components;
        private PlugInOverview hardwarePluginOverview;
        private TestGrid hardwareTestGrid;
        private Section hardwarePluginTestsSection;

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
            this.hardwarePluginOverview = new PlugInOverview();
            this.hardwareTestGrid = new TestGrid();
            this.hardwarePluginTestsSection = new Section();
            this.panel1.SuspendLayout();
            this.hardwarePluginOverview.SuspendLayout();
            this.hardwarePluginTestsSection.InternalPanel.SuspendLayout();
            this.hardwarePluginTestsSection.SuspendLayout();
            this.SuspendLayout();

            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.hardwarePluginTestsSection);
            this.panel1.Controls.Add(this.hardwarePluginOverview);
            this.panel1.Size = new System.Drawing.Size(618, 335);

            // 
            // careSuiteButtonPanel
            // 
            this.careSuiteButtonPanel.Location = new System.Drawing.Point(0, 363);
            this.careSuiteButtonPanel.Size = new System.Drawing.Size(618, 55);

            // 
            // hardwarePluginOverview
            // 
            this.hardwarePluginOverview.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.hardwarePluginOverview.BackColor = Color.Transparent;
            this.hardwarePluginOverview.Dock = DockStyle.Top;
            this.hardwarePluginOverview.Header.BackColor = Color.Transparent;
            this.hardwarePluginOverview.Header.Font = new System.Drawing.Font("Nokia Standard Multiscript", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.hardwarePluginOverview.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.hardwarePluginOverview.Header.LineColor = System.Drawing.Color.Black;
            this.hardwarePluginOverview.Header.Text = "Overview";
            this.hardwarePluginOverview.InternalPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.hardwarePluginOverview.InternalPanel.BackColor = Color.Transparent;
            this.hardwarePluginOverview.InternalPanel.Margin = new Padding(0);
            this.hardwarePluginOverview.InternalPanel.Name = "InternalPanel";
            this.hardwarePluginOverview.IsBusy = false;
            this.hardwarePluginOverview.IsExpanded = true;
            this.hardwarePluginOverview.Location = new System.Drawing.Point(40, 30);
            this.hardwarePluginOverview.Margin = new Padding(0);
            this.hardwarePluginOverview.Name = "hardwarePluginOverview";
            this.hardwarePluginOverview.NoteText = "careSuiteLabel1";
            this.hardwarePluginOverview.OverviewText =
                "This test will test sound production and vibra.";
            this.hardwarePluginOverview.SectionStyle = Nokia.CareSuite.UI.Controls.Buttons.HeaderSectionStyle.LongArrow;
            this.hardwarePluginOverview.Size = new System.Drawing.Size(538, 132);
            this.hardwarePluginOverview.TabIndex = 0;
            this.hardwarePluginOverview.WarningVisible = true;

            // 
            //  hardwareTestGrid
            //   
            this.hardwareTestGrid.Dock = DockStyle.Fill;
            this.hardwareTestGrid.Location = new System.Drawing.Point(0, 0);
            this.hardwareTestGrid.Margin = new Padding(3, 15, 3, 3);
            this.hardwareTestGrid.Name = "hardwareTestGrid";
            this.hardwareTestGrid.Size = new System.Drawing.Size(538, 120);
            this.hardwareTestGrid.TabIndex = 2;
            
            // 
            // hardwarePluginTestsSection
            // 
            this.hardwarePluginTestsSection.BackColor = Color.Transparent;
            this.hardwarePluginTestsSection.Dock = DockStyle.Fill;
            this.hardwarePluginTestsSection.Header.BackColor = Color.Transparent;
            this.hardwarePluginTestsSection.Header.Font = new Font("Nokia Standard Multiscript", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.hardwarePluginTestsSection.Header.ForeColor = SystemColors.ControlText;
            this.hardwarePluginTestsSection.Header.LineColor = Color.Black;
            this.hardwarePluginTestsSection.Header.Text = "Tests";
            this.hardwarePluginTestsSection.InternalPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.hardwarePluginTestsSection.InternalPanel.BackColor = Color.Transparent;
            this.hardwarePluginTestsSection.InternalPanel.Controls.Add(this.hardwareTestGrid);
            this.hardwarePluginTestsSection.InternalPanel.Margin = new Padding(0);
            this.hardwarePluginTestsSection.InternalPanel.Name = "InternalPanel";
            this.hardwarePluginTestsSection.IsBusy = false;
            this.hardwarePluginTestsSection.IsExpanded = true;
            this.hardwarePluginTestsSection.Location = new System.Drawing.Point(40, 162);
            this.hardwarePluginTestsSection.Name = "hardwarePluginTestsSection";
            this.hardwarePluginTestsSection.SectionStyle = Nokia.CareSuite.UI.Controls.Buttons.HeaderSectionStyle.ShortArrow;
            this.hardwarePluginTestsSection.Size = new System.Drawing.Size(538, 143);
            this.hardwarePluginTestsSection.TabIndex = 3;

            // 
            // OmsiHardwareTestView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "OmsiHardwareTestView";
            this.Size = new System.Drawing.Size(618, 418);
            this.panel1.ResumeLayout(false);
            this.hardwarePluginOverview.ResumeLayout(false);
            this.hardwarePluginTestsSection.InternalPanel.ResumeLayout(false);
            this.hardwarePluginTestsSection.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
