using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Nokia.CareSuite;
using Nokia.CareSuite.PlugIns.OmsiHardwareTest;
using Nokia.CareSuite.ProductAdaptation;
using Nokia.CareSuite.Reporting.ActionReporting;
using Nokia.RD.PlugIn.Attributes;

namespace Example
{
    /// <summary>
    /// Does the host's part: titles a window from the plug-in's feature attribute, hands the page a
    /// stand-in phone and report sink, and activates it while the window is shown.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var feature = (FeatureAttribute)Attribute.GetCustomAttribute(typeof(OmsiHardwareTestView), typeof(FeatureAttribute));
            var resources = new ResourceManager(feature.ResourceType);
            var phone = new OmsiPhone(true);
            var view = new OmsiHardwareTestView(phone, new ConsoleActionReporting()) { Dock = DockStyle.Fill };
            var cable = new CheckBox { Text = "Phone connected", Checked = true, Dock = DockStyle.Top };
            cable.CheckedChanged += (sender, e) => phone.SetConnected(cable.Checked);

            var window = new Form
            {
                Text = resources.GetString(feature.DisplayNameKey),
                Icon = (Icon)resources.GetObject(feature.IconKey),
                ClientSize = new Size(640, 480)
            };
            window.Controls.Add(view);
            window.Controls.Add(cable);
            window.Shown += (sender, e) => ((IActivatable)view).Activate();
            window.FormClosed += (sender, e) => ((IActivatable)view).Deactivate();
            Application.Run(window);
        }
    }
}
