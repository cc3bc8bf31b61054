/*
 * Blank window; its constructor only runs the designer-generated setup.
 */
using System.Windows.Forms;

namespace cfWPSEnabler {
    public partial class Form1 : Form {
        public Form1() {
            InitializeComponent();
        }
    }
}
