using System;
using System.Windows.Forms;
using System.Collections.Generic;


namespace RENRILIO
{
    public partial class BinaryPostSetupForm : Form
    {
        public BinaryPostSetupForm(Form parent, List<string> BINSetupMode, string debounce)
        {
            InitializeComponent();
            Icon = parent.Icon;
            Text = "Binary Input Setup";
            MinimumSize = Size;
            // m_ConfigString stays null unless Download and Exit is clicked, which lets the caller
            // tell a cancel from a confirm.
            m_ConfigString = null;
            m_PostSetupMode = new List<string>(10);
            m_ModeComboBoxOptions.Add("Contact", "c");
            m_ModeComboBoxOptions.Add("Voltage", "v");
            //For some reason I can't figure out to add rows to a DGV through
            //form designer
            m_PostDGV.Rows.Add();
            DataGridViewRow row = m_PostDGV.Rows[0];
            foreach (DataGridViewComboBoxCell cell in row.Cells)
            {
                foreach (KeyValuePair<string, string> entry in m_ModeComboBoxOptions)
                {
                    cell.Items.Add(entry.Key);
                }
                cell.Value = cell.Items[0];
                // The designer marks each column ReadOnly, so each cell is unlocked here for the
                // user to pick a mode.
                cell.ReadOnly = false;
            }

            m_DebounceComboBoxOptions.Add("0.0", "0.0");
            m_DebounceComboBoxOptions.Add("Low 0.3", "0.3");
            m_DebounceComboBoxOptions.Add("Med 0.5", "0.5");
            m_DebounceComboBoxOptions.Add("High 1.7", "1.7");
            m_DebounceComboBoxOptions.Add("Very High 5.0", "5.0");

            foreach (KeyValuePair<string, string> entry in m_DebounceComboBoxOptions)
            {
                m_DebounceCB.Items.Add(entry.Key);
            }
            m_DebounceCB.SelectedItem = m_DebounceCB.Items[0];
            

            m_PostDGV.MouseDown += new MouseEventHandler(DGVMouseDown);
            MouseDown += new MouseEventHandler(FormMouseDown);
            m_GooserBinPictureBox.MouseDown += new MouseEventHandler(FormMouseDown);
            // These calls must follow the filling of both option tables, since they map the stored
            // codes back to display text.
            SetModeComboBoxes(BINSetupMode);
            SetDebounceComboBox(debounce);
        }

        //This allows us to edit as soon as we select edit cells
        private void DGVMouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit;

            hit = m_PostDGV.HitTest(e.X, e.Y);
            DGVEndEditIfEditing();

            if (hit.Type == DataGridViewHitTestType.Cell) //If we click on a real cell
            {
                if (m_PostDGV.CurrentCell != m_PostDGV[hit.ColumnIndex, hit.RowIndex]) //And it isn't the current cell
                {
                    m_PostDGV.CurrentCell = m_PostDGV[hit.ColumnIndex, hit.RowIndex]; //Make it the current cell
                    m_PostDGV.CurrentCell.Selected = true; //And select it 
                }
            }
        }

        private void FormMouseDown(object sender, MouseEventArgs e)
        {
            DGVEndEditIfEditing();
        }

        private void DGVEndEditIfEditing()
        {
            //End editing the cell on click off
            if (m_PostDGV.CurrentCell.IsInEditMode)
            {
                m_PostDGV.EndEdit();
            }
        }

        private void DLAndExitButton_Click(object sender, EventArgs e)
        {
            DGVEndEditIfEditing();
            // The EndEdit call must come first, so that a combo value still being edited is
            // committed before GetPostCmd reads the cells.
            m_ConfigString = "";
            // Call order is fixed: posts 1 to 10 in turn, since GetPostCmd fills m_PostSetupMode
            // by inserting at index postNum - 1. Posts 1-3 read column 0, 4-6 column 1, 7-8 column
            // 2 and 9-10 column 3. Example result:
            // "t01cau,t02cau,t03cau,t04vau,...,t10cau,td0.5;".
            m_ConfigString += GetPostCmd(1, 0) + ",";
            m_ConfigString += GetPostCmd(2, 0) + ",";
            m_ConfigString += GetPostCmd(3, 0) + ",";
            m_ConfigString += GetPostCmd(4, 1) + ",";
            m_ConfigString += GetPostCmd(5, 1) + ",";
            m_ConfigString += GetPostCmd(6, 1) + ",";
            m_ConfigString += GetPostCmd(7, 2) + ",";
            m_ConfigString += GetPostCmd(8, 2) + ",";
            m_ConfigString += GetPostCmd(9, 3) + ",";
            m_ConfigString += GetPostCmd(10, 3) + ",";
            m_ConfigString += GetDebounceCommand() + ";";
            Console.WriteLine(m_ConfigString);
            if (m_ConfigString == "")
            {
                m_ConfigString = null;
            }
            Close();
        }

        private string GetPostCmd(int postNum, int columnNdx)
        {
            string cmdString = "";
            string mode;
            DataGridViewRow row = m_PostDGV.Rows[0];
            bool success = m_ModeComboBoxOptions.TryGetValue(row.Cells[columnNdx].Value.ToString(), out mode);
            if (success)
            {
                m_PostSetupMode.Insert(postNum - 1, mode);
                // The post number is padded to two digits, so post 4 in Voltage mode gives
                // "t04vau".
                cmdString = string.Format("t{0:d2}{1}au", postNum, mode);
                Console.WriteLine(cmdString);
            }
            return cmdString;
        }

        private string GetDebounceCommand()
        {
            string cmdString = "";
            string debounce;
            bool success = m_DebounceComboBoxOptions.TryGetValue(m_DebounceCB.SelectedItem.ToString(), out debounce);
            if (success)
            {
                m_Debounce = debounce;
                // The stored code is sent as it stands, so "Med 0.5" gives "td0.5". m_Debounce is
                // set only when the lookup succeeds.
                cmdString = string.Format("td{0}", debounce);
                Console.WriteLine(cmdString);
            }
            return cmdString;
        }

        private void SetModeComboBoxes(List<string> BINSetupMode)
        {
            // Any list not holding exactly ten entries leaves every group at its "Contact"
            // default. Posts in one group share a cell, so the last post of a group wins; for
            // example, BINSetupMode[2] decides column 0.
            if (BINSetupMode.Count == 10)
            {
                SetModeComboBox(BINSetupMode[0], 0);
                SetModeComboBox(BINSetupMode[1], 0);
                SetModeComboBox(BINSetupMode[2], 0);
                SetModeComboBox(BINSetupMode[3], 1);
                SetModeComboBox(BINSetupMode[4], 1);
                SetModeComboBox(BINSetupMode[5], 1);
                SetModeComboBox(BINSetupMode[6], 2);
                SetModeComboBox(BINSetupMode[7], 2);
                SetModeComboBox(BINSetupMode[8], 3);
                SetModeComboBox(BINSetupMode[9], 3);
            }
        }

        private void SetModeComboBox(string value, int columnNdx)
        {
            // A null, empty or unknown code leaves the cell unchanged. The code is matched back to
            // its display text by searching the values.
            if (value != null && value != "")
            {
                DataGridViewRow row = m_PostDGV.Rows[0];
                if (m_ModeComboBoxOptions.ContainsValue(value))
                {
                    foreach (KeyValuePair<string, string> kvp in m_ModeComboBoxOptions)
                    {
                        if (kvp.Value == value)
                        {
                            row.Cells[columnNdx].Value = kvp.Key;
                            break;
                        }
                    }
                }
            }
        }

        private void SetDebounceComboBox(string debounce)
        {
            // An unknown debounce code keeps the first item, "0.0", which the constructor
            // selected.
            if (m_DebounceComboBoxOptions.ContainsValue(debounce))
            {
                foreach (KeyValuePair<string, string> kvp in m_DebounceComboBoxOptions)
                {
                    if (kvp.Value == debounce)
                    {
                        m_DebounceCB.SelectedItem = kvp.Key;
                        break;
                    }
                }
            }
        }

        public string m_ConfigString;
        public List<string> m_PostSetupMode;
        public string m_Debounce;
        private Dictionary<string, string> m_ModeComboBoxOptions = new Dictionary<string, string>();
        private Dictionary<string, string> m_DebounceComboBoxOptions = new Dictionary<string, string>();
    }
}
