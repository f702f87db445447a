using System;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// Told when a stream's SV channel map picks a channel group that another stream already
    /// uses. The mapping box has already been put back to "No Mapping" by the caller.
    /// </summary>
    public partial class ChannelMappingError : Form
    {
        public ChannelMappingError()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
