using System;
using System.Windows.Forms;

namespace RENRILIO
{
    /// <summary>
    /// Progress window shown while an SCL file is parsed. The parser sets the maximum and calls
    /// PerformStep once per LN0 and per GSEControl, so the step is 1.
    /// </summary>
    public partial class ProgressBarForm : Form
    {
        public ProgressBarForm(Form parent)
        {
            InitializeComponent();
            // The parent's icon replaces the default one. A null parent keeps the default.
            if (parent != null)
            {
                Icon = parent.Icon;
            }
        }
    }
}
