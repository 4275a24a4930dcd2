using System.Windows.Forms;

namespace MileLio.Reports
{
    /// <summary>
    /// Asks the name under which a report layout is saved.
    /// </summary>
    public partial class SimpleSaveAsDialog : Form
    {
        public SimpleSaveAsDialog()
        {
            InitializeComponent();
        }

        public string NombreReporte
        {
            get { return this.txtNombre.Text; }
            set { this.txtNombre.Text = value; }
        }
    }
}
