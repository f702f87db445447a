/*
 * A tab page that owns one CustomDataGridView. M_AddDataGridView links the grid back to this tab,
 * configures it, and adds four text columns: GOOSE, subscription, publication and test. It then
 * places the grid inside the tab. Each call adds the four columns to the same grid again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace RENRILIO
{
    public class CustomTabPage : TabPage
    {
        public CustomDataGridView M_DataGridView = new CustomDataGridView();

        public void M_AddDataGridView()
        {
            DataGridViewTextBoxColumn GOOSECol = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn SubInfoCol = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn PubInfoCol = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn TestCol = new DataGridViewTextBoxColumn();
            
            // This back-reference is what lets a row's TabName find the name of this tab.
            M_DataGridView.m_ParentTab = this;


            M_DataGridView.AllowUserToAddRows = false;
            // In Fill mode the widths split by FillWeight. GOOSE has 200 and the other three have
            // 100 each, so of a total of 500, GOOSE gets 40% and each other column gets 20%.
            M_DataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            M_DataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            M_DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // The order here fixes the column indexes, so index 0 is the GOOSE column.
            M_DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { GOOSECol, SubInfoCol, PubInfoCol, TestCol });
            M_DataGridView.Location = new System.Drawing.Point(0, 0);
            M_DataGridView.MultiSelect = false;
            M_DataGridView.Dock = DockStyle.Fill;
            M_DataGridView.Visible = true;
            // Lets the grid raise drag-and-drop events; what a drop does is handled elsewhere.
            M_DataGridView.AllowDrop = true;
            M_DataGridView.DefaultCellStyle.SelectionBackColor = Color.CornflowerBlue;
            M_DataGridView.EnableHeadersVisualStyles = false;
            M_DataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            M_DataGridView.MultiSelect = true;

            // 
            // GOOSECol
            // 
            GOOSECol.FillWeight = 200F;
            GOOSECol.HeaderText = "GOOSE";
            GOOSECol.Name = "GOOSEColumn";
            // With Programmatic sort mode, clicking the header does not sort by itself. Sorting
            // happens only when code calls Sort or sets the sort glyph in response to the click.
            GOOSECol.SortMode = DataGridViewColumnSortMode.Programmatic;
            GOOSECol.ToolTipText = "Click to sort by Captured Status.";
            // 
            // SubInfoCol
            // 
            
            SubInfoCol.FillWeight = 100F;
            SubInfoCol.HeaderText = "GOOSE Subscription";
            SubInfoCol.Name = "subscribeColumn";
            SubInfoCol.SortMode = DataGridViewColumnSortMode.Programmatic;
            SubInfoCol.ToolTipText = "Click to sort by Subscribers.";
            // 
            // PubInfoCol
            // 
            PubInfoCol.FillWeight = 100F;
            PubInfoCol.HeaderText = "GOOSE Publication";
            PubInfoCol.Name = "publishColumn";
            PubInfoCol.SortMode = DataGridViewColumnSortMode.Programmatic;
            PubInfoCol.ToolTipText = "Click to sort by Publishers.";

            // The test column keeps the default Automatic sort mode, so clicking its header sorts
            // by cell value. It also has no tooltip.
            TestCol.FillWeight = 100F;
            TestCol.HeaderText = "Test";
            
            TestCol.Name = "testColumn";

            // Adding the grid to the tab's controls makes it visible, and Dock Fill stretches it
            // over the whole tab.
            this.Controls.Add(M_DataGridView);

        }

    }
}
