/*
 * Dialog for editing GOOSE capture and merge options. The constructor loads the VLAN ID and Ed. 1
 * test-attribute check boxes from the static GOOSEFilter settings, and loads the two
 * capture-filter check boxes from its arguments. Each check box click replaces the read-only help
 * text with a description of the newly chosen state. Only OnOK writes anything back: it stores the
 * two check boxes in GOOSEFilter, sets GOOSEFilter.filterSet and copies the other two into the
 * public fields. Closing the form any other way leaves GOOSEFilter unchanged and leaves the public
 * fields at the constructor arguments.
 */
using System;
using System.Windows.Forms;

namespace RENRILIO
{
    public class GOOSEFilterForm : Form
    {
        private const string defaultText = "This dialog allows you to set up different options for filtering GOOSE during capture, as well as selecting what criteria should be used during a MERGE.";

        private const string VLANIDAwareText = "VLAN Aware Mode. If two GOOSEs have different VLAN attributes, they will not be merged.";
        private const string VLANIDUnawareText = "VLAN Unaware Mode. The VLAN is not considered for the MERGE algorithm.";

        private const string DELETE_ON_FILTER_TEXT = "Delete On Filter:  This will REMOVE the selected GOOSE from the current tab when it is added to the FILTER tab.";
        private const string DONT_DEL_ON_FILTER_TEXT = "Don't Delete On Filter:  This will KEEP the selected GOOSE when it is added to the FILTER tab.";

        private const string ALLOW_UPDATE_TEXT = "Allow Update:  Only GOOSEs in the FILTER tab will be updated/captured in the Capture tabs.";
        private const string DONT_ALLOW_UPDATE_TEXT = "Don't Allow Update:  GOOSEs in the FILTER tab will be ignored if they are captured and will not be added/updated in the Capture tabs.";

        private const string ED1_TEST_ATTR_ON_TEXT = "The TEST ATTRIBUTE of the GOOSE message is considered for the MERGE algorithm.";
        private const string ED1_TEST_ATTR_OFF_TEXT = "The TEST ATTRIBUTE of the GOOSE message is  not considered for the MERGE algorithm.";

        private TextBox textBox1;
        private Button OKButton;
        private CheckBox CheckVLANID;
        private GroupBox groupBox1;
        private CheckBox CBDeleteOnAdd;
        private CheckBox CBAllowUpdate;
        private CheckBox CheckEd1TestAttr;

        /// <summary>
        /// These start as the constructor arguments and are overwritten only in OnOK, so the caller
        /// should read them after the form closes to get the user's choice.
        /// </summary>
        public bool m_bDeleteOnFilter = false;
        public bool m_bFilterAllowUpdate = false;
        private System.ComponentModel.IContainer components = null;

        public GOOSEFilterForm(Form parent, bool deleteOnFilter, bool filterAllowUpdate)
        {
            InitializeComponent();
            // Dereferences parent, so a null parent throws, and this replaces the icon loaded from
            // resources in InitializeComponent.
            Icon = parent.Icon;

            textBox1.Text = defaultText;
            // A zero-length selection at index 0 keeps the help text from appearing highlighted.
            textBox1.Select(0, 0);
            // This must run after InitializeComponent, because the check boxes are created there.
            this.SetCheckBoxesFromFilter();

            this.m_bFilterAllowUpdate = filterAllowUpdate;
            this.m_bDeleteOnFilter = deleteOnFilter;

            // Setting Checked in code does not raise Click, so the help text stays at defaultText
            // until the user clicks a box.
            this.CBAllowUpdate.Checked = this.m_bFilterAllowUpdate;
            this.CBDeleteOnAdd.Checked = this.m_bDeleteOnFilter;
        }

        private void SetCheckBoxesFromFilter()
        {
            CheckVLANID.Checked = GOOSEFilter.VLANID;
            CheckEd1TestAttr.Checked = GOOSEFilter.Ed1TestAttr;
        }

        private void SetFilterFromCheckboxes()
        {
            GOOSEFilter.VLANID = CheckVLANID.Checked;
            GOOSEFilter.Ed1TestAttr = CheckEd1TestAttr.Checked;
        }

        private void OnOK(object sender, EventArgs e)
        {   
            this.SetFilterFromCheckboxes();
            // This flag is set on every OK, even if no check box changed.
            GOOSEFilter.filterSet = true;

            m_bDeleteOnFilter = CBDeleteOnAdd.Checked;
            m_bFilterAllowUpdate = CBAllowUpdate.Checked;

            Close();
        }


        /// <summary>
        /// With AutoCheck the box toggles before Click is raised, so Checked already holds the new
        /// state, e.g. ticking it shows VLANIDAwareText.
        /// </summary>
        private void CheckVLANIDClicked(object sender, EventArgs e)
        {
            if ( CheckVLANID.Checked )
            {
                textBox1.Text = VLANIDAwareText;
            }else{
                textBox1.Text = VLANIDUnawareText;
            }
        }

        private void CBDeleteOnAdd_Click(object sender, EventArgs e)
        {
            if (this.CBDeleteOnAdd.Checked)
            {
                this.textBox1.Text = DELETE_ON_FILTER_TEXT;
            }
            else
            {
                this.textBox1.Text = DONT_DEL_ON_FILTER_TEXT;
            }
        }

        private void CBAllowUpdate_Click(object sender, EventArgs e)
        {
            if (this.CBAllowUpdate.Checked)
            {
                this.textBox1.Text = ALLOW_UPDATE_TEXT;
            }
            else
            {
                this.textBox1.Text = DONT_ALLOW_UPDATE_TEXT;
            }
        }

        private void CheckEd1TestAttr_Click(object sender, EventArgs e)
        {
            if (this.CheckEd1TestAttr.Checked)
            {
                this.textBox1.Text = ED1_TEST_ATTR_ON_TEXT;
            }
            else
            {
                this.textBox1.Text = ED1_TEST_ATTR_OFF_TEXT;
            }
        }

        #region Windows Form Designer generated code      

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>  
        /// Required method for Designer support - do not modify  
        /// the contents of this method with the code editor.  
        /// </summary>  
        private void InitializeComponent()  
        {  
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GOOSEFilterForm));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CheckVLANID = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CBAllowUpdate = new System.Windows.Forms.CheckBox();
            this.CBDeleteOnAdd = new System.Windows.Forms.CheckBox();
            this.CheckEd1TestAttr = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox1.Location = new System.Drawing.Point(18, 18);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(388, 227);
            this.textBox1.TabIndex = 0;
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(296, 565);
            this.OKButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(112, 35);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OnOK);
            // 
            // CheckVLANID
            // 
            this.CheckVLANID.AutoSize = true;
            this.CheckVLANID.Location = new System.Drawing.Point(20, 357);
            this.CheckVLANID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CheckVLANID.Name = "CheckVLANID";
            this.CheckVLANID.Size = new System.Drawing.Size(91, 24);
            this.CheckVLANID.TabIndex = 4;
            this.CheckVLANID.Text = "VLAN ID";
            this.CheckVLANID.UseVisualStyleBackColor = true;
            this.CheckVLANID.Click += new System.EventHandler(this.CheckVLANIDClicked);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CBAllowUpdate);
            this.groupBox1.Controls.Add(this.CBDeleteOnAdd);
            this.groupBox1.Location = new System.Drawing.Point(18, 258);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(390, 89);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Capture Filter:";
            // 
            // CBAllowUpdate
            // 
            this.CBAllowUpdate.AutoSize = true;
            this.CBAllowUpdate.Location = new System.Drawing.Point(10, 54);
            this.CBAllowUpdate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CBAllowUpdate.Name = "CBAllowUpdate";
            this.CBAllowUpdate.Size = new System.Drawing.Size(169, 24);
            this.CBAllowUpdate.TabIndex = 1;
            this.CBAllowUpdate.Text = "Filter Allows Update";
            this.CBAllowUpdate.UseVisualStyleBackColor = true;
            this.CBAllowUpdate.Click += new System.EventHandler(this.CBAllowUpdate_Click);
            // 
            // CBDeleteOnAdd
            // 
            this.CBDeleteOnAdd.AutoSize = true;
            this.CBDeleteOnAdd.Location = new System.Drawing.Point(10, 31);
            this.CBDeleteOnAdd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CBDeleteOnAdd.Name = "CBDeleteOnAdd";
            this.CBDeleteOnAdd.Size = new System.Drawing.Size(194, 24);
            this.CBDeleteOnAdd.TabIndex = 0;
            this.CBDeleteOnAdd.Text = "Delete On Add To Filter";
            this.CBDeleteOnAdd.UseVisualStyleBackColor = true;
            this.CBDeleteOnAdd.Click += new System.EventHandler(this.CBDeleteOnAdd_Click);
            // 
            // CheckEd1TestAttr
            // 
            this.CheckEd1TestAttr.AutoSize = true;
            this.CheckEd1TestAttr.Location = new System.Drawing.Point(18, 394);
            this.CheckEd1TestAttr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CheckEd1TestAttr.Name = "CheckEd1TestAttr";
            this.CheckEd1TestAttr.Size = new System.Drawing.Size(228, 24);
            this.CheckEd1TestAttr.TabIndex = 14;
            this.CheckEd1TestAttr.Text = "GOOSE Test Attribute Ed. 1";
            this.CheckEd1TestAttr.UseVisualStyleBackColor = true;
            this.CheckEd1TestAttr.Click += new System.EventHandler(this.CheckEd1TestAttr_Click);
            // 
            // GOOSEFilterForm
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 614);
            this.Controls.Add(this.CheckEd1TestAttr);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CheckVLANID);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.textBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GOOSEFilterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set GOOSE Filter Options:";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
