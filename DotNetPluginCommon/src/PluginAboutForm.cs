/*
 * Displays an about dialog for a plugin, filling its labels from the plugin instance passed to the
 * constructor when the form loads.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace DotNetPluginCommon
{
    public partial class PluginAboutForm : Form
    {
        public PluginAboutForm(ILanlafenPluginInterface pluginInstance)
        {
            InitializeComponent();
            _Instance = pluginInstance;
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            lblPluginName.Text = _Instance.GetPluginName();
            lblPluginDescription.Text = _Instance.GetPluginDescription();
            // The version shown is that of the assembly defining the plugin's runtime type.
            lblPluginVersion.Text = Assembly.GetAssembly(_Instance.GetType()).GetName().Version.ToString();
            lblCopyRight.Text = "تمام حقوق محفوظ است.";
        }

        private ILanlafenPluginInterface _Instance;
    }
}
