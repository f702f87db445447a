using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SVAnalyzer
{
    /// <summary>
    /// Edits the colours of the waveform chart's series. The series are the main window's own
    /// objects (GBL_Series), so a change shows on the chart at once and is saved with the session.
    /// </summary>
    public partial class ChartColorEdit : Form
    {
        #region Members
        private Series[,] m_Series;
        #endregion

        public ChartColorEdit()
        {
            InitializeComponent();

            // The palette offers the named colours, without the system (theme) colours.
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(known);
                if (!color.IsSystemColor && color.A == 255)
                {
                    comboColor.Items.Add(color.Name);
                }
            }
        }

        /// <summary>
        /// Takes the [stream, channel] table of series and lists each one that exists.
        /// </summary>
        public void SetSeries(Series[,] series)
        {
            m_Series = series;
            listSeries.Items.Clear();
            if (m_Series == null)
                return;

            for (int stream = 0; stream < m_Series.GetLength(0); stream++)
            {
                for (int chan = 0; chan < m_Series.GetLength(1); chan++)
                {
                    if (m_Series[stream, chan] != null)
                    {
                        listSeries.Items.Add(m_Series[stream, chan].Name);
                    }
                }
            }
            if (listSeries.Items.Count > 0)
                listSeries.SelectedIndex = 0;
        }

        private Series FindSeries(string name)
        {
            if (m_Series == null || name == null)
                return null;

            foreach (Series series in m_Series)
            {
                if (series != null && series.Name == name)
                    return series;
            }
            return null;
        }

        private void listSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            Series series = FindSeries(listSeries.SelectedItem as string);
            if (series != null)
            {
                panelColor.BackColor = series.Color;
                comboColor.SelectedIndex = comboColor.Items.IndexOf(series.Color.Name);
            }
        }

        private void comboColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboColor.SelectedItem != null)
            {
                panelColor.BackColor = Color.FromName((string)comboColor.SelectedItem);
            }
        }

        /// <summary>
        /// Gives the selected series the colour shown in the swatch.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            Series series = FindSeries(listSeries.SelectedItem as string);
            if (series != null && comboColor.SelectedItem != null)
            {
                series.Color = Color.FromName((string)comboColor.SelectedItem);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
