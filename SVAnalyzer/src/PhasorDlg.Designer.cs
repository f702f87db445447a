using System;

namespace SVAnalyzer
{
    partial class PhasorDlg
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView StreamDataView;
        private System.Windows.Forms.ComboBox cb_Stream;
        private System.Windows.Forms.DataVisualization.Charting.Chart phasorChart;
        private System.Windows.Forms.ComboBox cb_Stream2;
        private System.Windows.Forms.DataGridView Stream2DataView;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Channel;
        private System.Windows.Forms.DataGridViewTextBoxColumn RMSValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phase;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.StreamDataView = new System.Windows.Forms.DataGridView();
            this.Channel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RMSValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Phase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cb_Stream = new System.Windows.Forms.ComboBox();
            this.phasorChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.cb_Stream2 = new System.Windows.Forms.ComboBox();
            this.Stream2DataView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.StreamDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phasorChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stream2DataView)).BeginInit();
            this.SuspendLayout();
            // 
            // StreamDataView
            // 
            this.StreamDataView.AllowUserToAddRows = false;
            this.StreamDataView.AllowUserToDeleteRows = false;
            this.StreamDataView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StreamDataView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.StreamDataView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Channel,
            this.RMSValue,
            this.Phase});
            this.StreamDataView.Location = new System.Drawing.Point(624, 42);
            this.StreamDataView.Margin = new System.Windows.Forms.Padding(4);
            this.StreamDataView.MultiSelect = false;
            this.StreamDataView.Name = "StreamDataView";
            this.StreamDataView.ReadOnly = true;
            this.StreamDataView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.StreamDataView.Size = new System.Drawing.Size(391, 263);
            this.StreamDataView.TabIndex = 2;
            this.StreamDataView.SelectionChanged += new System.EventHandler(this.StreamDataView_SelectionChanged);
            // 
            // Channel
            // 
            this.Channel.HeaderText = "Ch.";
            this.Channel.Name = "Channel";
            this.Channel.ReadOnly = true;
            this.Channel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Channel.Width = 50;
            // 
            // RMSValue
            // 
            this.RMSValue.HeaderText = "RMS";
            this.RMSValue.Name = "RMSValue";
            this.RMSValue.ReadOnly = true;
            this.RMSValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Phase
            // 
            this.Phase.HeaderText = "Phase";
            this.Phase.Name = "Phase";
            this.Phase.ReadOnly = true;
            this.Phase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cb_Stream
            // 
            this.cb_Stream.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Stream.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Stream.FormattingEnabled = true;
            this.cb_Stream.Location = new System.Drawing.Point(624, 9);
            this.cb_Stream.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Stream.Name = "cb_Stream";
            this.cb_Stream.Size = new System.Drawing.Size(389, 24);
            this.cb_Stream.TabIndex = 3;
            this.cb_Stream.SelectedIndexChanged += new System.EventHandler(this.cb_Stream_SelectedIndexChanged);
            // 
            // phasorChart
            // 
            this.phasorChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.phasorChart.BorderlineWidth = 100;
            chartArea1.Area3DStyle.Inclination = 80;
            chartArea1.AxisX.Crossing = 90D;
            chartArea1.Name = "ChartArea1";
            this.phasorChart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.phasorChart.Legends.Add(legend1);
            this.phasorChart.Location = new System.Drawing.Point(16, 7);
            this.phasorChart.Margin = new System.Windows.Forms.Padding(4);
            this.phasorChart.Name = "phasorChart";
            this.phasorChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SeaGreen;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Polar;
            series1.IsValueShownAsLabel = true;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.phasorChart.Series.Add(series1);
            this.phasorChart.Size = new System.Drawing.Size(590, 373);
            this.phasorChart.TabIndex = 0;
            this.phasorChart.Text = "chart1";
            // 
            // cb_Stream2
            // 
            this.cb_Stream2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Stream2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Stream2.FormattingEnabled = true;
            this.cb_Stream2.Location = new System.Drawing.Point(1022, 9);
            this.cb_Stream2.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Stream2.Name = "cb_Stream2";
            this.cb_Stream2.Size = new System.Drawing.Size(389, 24);
            this.cb_Stream2.TabIndex = 5;
            this.cb_Stream2.SelectedIndexChanged += new System.EventHandler(this.cb_Stream2_SelectedIndexChanged);
            // 
            // Stream2DataView
            // 
            this.Stream2DataView.AllowUserToAddRows = false;
            this.Stream2DataView.AllowUserToDeleteRows = false;
            this.Stream2DataView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Stream2DataView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Stream2DataView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.Stream2DataView.Location = new System.Drawing.Point(1022, 42);
            this.Stream2DataView.Margin = new System.Windows.Forms.Padding(4);
            this.Stream2DataView.MultiSelect = false;
            this.Stream2DataView.Name = "Stream2DataView";
            this.Stream2DataView.ReadOnly = true;
            this.Stream2DataView.Size = new System.Drawing.Size(391, 263);
            this.Stream2DataView.TabIndex = 4;
            this.Stream2DataView.SelectionChanged += new System.EventHandler(this.Stream2DataView_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Ch.";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "RMS";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Phase";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(1216, 354);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(197, 22);
            this.textBox1.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1216, 327);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "Sample Count Reference";
            // 
            // PhasorDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1435, 395);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.cb_Stream2);
            this.Controls.Add(this.Stream2DataView);
            this.Controls.Add(this.cb_Stream);
            this.Controls.Add(this.StreamDataView);
            this.Controls.Add(this.phasorChart);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1453, 440);
            this.Name = "PhasorDlg";
            this.Text = "Phasor Diagram";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.StreamDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phasorChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stream2DataView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
