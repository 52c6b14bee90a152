using System.Reflection;
using System.Windows.Forms;

namespace DectectorTool
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            lblVersion.Text = "版本 " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
