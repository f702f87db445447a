/*
 * Collects GOOSE search criteria in thirteen text boxes and a search-all-tabs checkbox. The
 * constructor copies the caller's previous criteria into m_GOOSE and fills the boxes from it.
 * CopyAllData is the only link between m_GOOSE and the boxes, and it runs in either direction.
 * Search writes the boxes back into m_GOOSE, records the checkbox, sets m_bOKToSearch and closes.
 * Clear All resets m_GOOSE to a fresh IECGOOSE and refreshes the boxes, and the caller reads the
 * three public fields once the form has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RENRILIO
{
    public class SearchForm : Form
    {
        public bool m_bSearchAllTabs = false;
        public bool m_bOKToSearch = false;
        /// <summary>
        /// This is a separate instance from the object passed to the constructor. copyIECGOOSE
        /// fills it, and the boxes edit it only through CopyAllData.
        /// </summary>
        public IECGOOSE m_GOOSE = new IECGOOSE();
        private CheckBox CheckAllTabs;
        private Button SearchButton;
        private Label IEDLDNAME;
        private TextBox tbIEDLDName;
        private TextBox tbIEDIP;
        private Label IEDIP;
        private TextBox tbIEDMAC;
        private Label IEDMAC;
        private TextBox tbGOOSEMAC;
        private Label GOOSEMAC;
        private TextBox tbVLANID;
        private Label VLANID;
        private TextBox tbVLANPri;
        private Label VLANPri;
        private TextBox tbAPPID;
        private Label APPID;
        private TextBox tbCBFullName;
        private Label CBFullName;
        private TextBox tbDataSetFullName;
        private Label DataSetFullName;
        private TextBox tbTest;
        private Label Test;
        private TextBox tbConfigRev;
        private Label ConfigRev;
        private TextBox tbNeedComm;
        private Label NeedComm;
        private Button ClearAllButton;
        private TextBox tbGOID;
        private Label GOID;
        private Label CaseSensitiveLabel;
        private Label PartialWordSearchLabel;
        private Label shortNamesLabel;
        private IContainer components = null;

        /// <summary>
        /// parent must not be null, because its Icon is read right after the controls are built.
        /// </summary>
        public SearchForm(Form parent, IECGOOSE previousSearchGOOSE, bool bSearchAllTabs)
        {
            // Controls are null until this runs. The parent's icon then replaces the one loaded
            // here.
            this.InitializeComponent();
            this.Icon = parent.Icon;
            this.m_GOOSE.copyIECGOOSE(previousSearchGOOSE, true);
            // Must follow the copy so the boxes show the previous criteria. Direction false fills
            // the boxes from m_GOOSE.
            this.CopyAllData(false);
            // One chained assignment sets both the checkbox and the field, so they start out
            // equal.
            this.m_bSearchAllTabs = this.CheckAllTabs.Checked = bSearchAllTabs;
        }

        /// <summary>
        /// The boolean sets the direction for all thirteen fields: true writes the boxes into
        /// m_GOOSE, false fills the boxes from it.
        /// </summary>
        private void CopyAllData(bool bToGOOSE)
        {
            this.CopyData(this.m_GOOSE.M_IEDNAMEAndLDNAME, this.tbIEDLDName, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_IEDIP, this.tbIEDIP, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_IEDMAC, this.tbIEDMAC, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_GOOSEMAC, this.tbGOOSEMAC, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_VLANID, this.tbVLANID, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_VLANPRIORITY, this.tbVLANPri, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_APPID, this.tbAPPID, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_GOID, this.tbGOID, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_CBFULLNAME, this.tbCBFullName, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_DATASETFULLNAME, this.tbDataSetFullName, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_Test, this.tbTest, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_ConfigRev, this.tbConfigRev, bToGOOSE);
            this.CopyData(this.m_GOOSE.M_NeedCommiss, this.tbNeedComm, bToGOOSE);
        }

        private void CopyData(IECGOOSEInfoMember GOOSEMember, TextBox textBox, bool bToGOOSE)
        {
            if (bToGOOSE)
            {
                // Blank text is stored as null, so an untouched box and a cleared box leave the
                // member in the same state.
                GOOSEMember.M_Value = textBox.Text == null || !(textBox.Text != "") ? (string) null : textBox.Text;
            }
            else
            {
                // A null member shows as an empty box. CopyData with true turns that empty box
                // back into null, so a field the user never touches keeps its null value.
                textBox.Text = GOOSEMember.M_Value == null ? (string) null : GOOSEMember.M_Value;
            }
        }

        /// <summary>
        /// This also runs when Enter is pressed, because InitializeComponent makes SearchButton the
        /// form's AcceptButton.
        /// </summary>
        private void ClickSearch(object sender, EventArgs e)
        {
            // The checkbox is read only here, so a cancelled dialog keeps the value passed to the
            // constructor.
            this.m_bSearchAllTabs = this.CheckAllTabs.Checked;
            // Every box is written back, so a box the user emptied clears that criterion in
            // m_GOOSE.
            this.CopyAllData(true);
            // Only the Search button sets this. Closing the dialog any other way leaves it false,
            // so the caller can tell a cancel from a search.
            this.m_bOKToSearch = true;
            this.Close();
        }

        private void ClearAll(object sender, EventArgs e)
        {
            IECGOOSE m = new IECGOOSE();
            // Resets the criteria to a default IECGOOSE. This changes m_GOOSE even if the dialog
            // is then cancelled.
            this.m_GOOSE.copyIECGOOSE(m, true);
            this.CopyAllData(false);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires every control, and hooks the two button handlers. tbGOID sits
        /// between APP ID and Control Block Full Name on screen but has TabIndex 28. The Tab key
        /// therefore reaches it only after the Clear All button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchForm));
            this.CheckAllTabs = new CheckBox();
            this.SearchButton = new Button();
            this.IEDLDNAME = new Label();
            this.tbIEDLDName = new TextBox();
            this.tbIEDIP = new TextBox();
            this.IEDIP = new Label();
            this.tbIEDMAC = new TextBox();
            this.IEDMAC = new Label();
            this.tbGOOSEMAC = new TextBox();
            this.GOOSEMAC = new Label();
            this.tbVLANID = new TextBox();
            this.VLANID = new Label();
            this.tbVLANPri = new TextBox();
            this.VLANPri = new Label();
            this.tbAPPID = new TextBox();
            this.APPID = new Label();
            this.tbCBFullName = new TextBox();
            this.CBFullName = new Label();
            this.tbDataSetFullName = new TextBox();
            this.DataSetFullName = new Label();
            this.tbTest = new TextBox();
            this.Test = new Label();
            this.tbConfigRev = new TextBox();
            this.ConfigRev = new Label();
            this.tbNeedComm = new TextBox();
            this.NeedComm = new Label();
            this.ClearAllButton = new Button();
            this.tbGOID = new TextBox();
            this.GOID = new Label();
            this.CaseSensitiveLabel = new Label();
            this.PartialWordSearchLabel = new Label();
            this.shortNamesLabel = new Label();
            this.SuspendLayout();

            this.CheckAllTabs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.CheckAllTabs.AutoSize = true;
            this.CheckAllTabs.Location = new Point(20, 664);
            this.CheckAllTabs.Margin = new Padding(4, 5, 4, 5);
            this.CheckAllTabs.Name = "CheckAllTabs";
            this.CheckAllTabs.Size = new Size(139, 24);
            this.CheckAllTabs.TabIndex = 0;
            this.CheckAllTabs.Text = "Search All Tabs";
            this.CheckAllTabs.UseVisualStyleBackColor = true;

            this.SearchButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.SearchButton.Location = new Point(296, 652);
            this.SearchButton.Margin = new Padding(4, 5, 4, 5);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new Size(112, 35);
            this.SearchButton.TabIndex = 1;
            this.SearchButton.Text = "Search";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new EventHandler(this.ClickSearch);

            this.IEDLDNAME.AutoSize = true;
            this.IEDLDNAME.Location = new Point(18, 82);
            this.IEDLDNAME.Margin = new Padding(4, 0, 4, 0);
            this.IEDLDNAME.Name = "IEDLDNAME";
            this.IEDLDNAME.Size = new Size(159, 20);
            this.IEDLDNAME.TabIndex = 2;
            this.IEDLDNAME.Text = "IEDName + LDName";

            this.tbIEDLDName.Location = new Point(208, 77);
            this.tbIEDLDName.Margin = new Padding(4, 5, 4, 5);
            this.tbIEDLDName.Name = "tbIEDLDName";
            this.tbIEDLDName.Size = new Size(198, 26);
            this.tbIEDLDName.TabIndex = 3;

            this.tbIEDIP.Location = new Point(208, 117);
            this.tbIEDIP.Margin = new Padding(4, 5, 4, 5);
            this.tbIEDIP.Name = "tbIEDIP";
            this.tbIEDIP.Size = new Size(198, 26);
            this.tbIEDIP.TabIndex = 5;

            this.IEDIP.AutoSize = true;
            this.IEDIP.Location = new Point(18, 122);
            this.IEDIP.Margin = new Padding(4, 0, 4, 0);
            this.IEDIP.Name = "IEDIP";
            this.IEDIP.Size = new Size(56, 20);
            this.IEDIP.TabIndex = 4;
            this.IEDIP.Text = "IED IP";

            this.tbIEDMAC.Location = new Point(208, 157);
            this.tbIEDMAC.Margin = new Padding(4, 5, 4, 5);
            this.tbIEDMAC.Name = "tbIEDMAC";
            this.tbIEDMAC.Size = new Size(198, 26);
            this.tbIEDMAC.TabIndex = 7;

            this.IEDMAC.AutoSize = true;
            this.IEDMAC.Location = new Point(18, 162);
            this.IEDMAC.Margin = new Padding(4, 0, 4, 0);
            this.IEDMAC.Name = "IEDMAC";
            this.IEDMAC.Size = new Size(139, 20);
            this.IEDMAC.TabIndex = 6;
            this.IEDMAC.Text = "IED MAC Address";

            this.tbGOOSEMAC.Location = new Point(208, 197);
            this.tbGOOSEMAC.Margin = new Padding(4, 5, 4, 5);
            this.tbGOOSEMAC.Name = "tbGOOSEMAC";
            this.tbGOOSEMAC.Size = new Size(198, 26);
            this.tbGOOSEMAC.TabIndex = 9;

            this.GOOSEMAC.AutoSize = true;
            this.GOOSEMAC.Location = new Point(18, 202);
            this.GOOSEMAC.Margin = new Padding(4, 0, 4, 0);
            this.GOOSEMAC.Name = "GOOSEMAC";
            this.GOOSEMAC.Size = new Size(170, 20);
            this.GOOSEMAC.TabIndex = 8;
            this.GOOSEMAC.Text = "GOOSE MAC Address";

            this.tbVLANID.Location = new Point(208, 237);
            this.tbVLANID.Margin = new Padding(4, 5, 4, 5);
            this.tbVLANID.Name = "tbVLANID";
            this.tbVLANID.Size = new Size(198, 26);
            this.tbVLANID.TabIndex = 11;

            this.VLANID.AutoSize = true;
            this.VLANID.Location = new Point(18, 242);
            this.VLANID.Margin = new Padding(4, 0, 4, 0);
            this.VLANID.Name = "VLANID";
            this.VLANID.Size = new Size(72, 20);
            this.VLANID.TabIndex = 10;
            this.VLANID.Text = "VLAN ID";

            this.tbVLANPri.Location = new Point(208, 277);
            this.tbVLANPri.Margin = new Padding(4, 5, 4, 5);
            this.tbVLANPri.Name = "tbVLANPri";
            this.tbVLANPri.Size = new Size(198, 26);
            this.tbVLANPri.TabIndex = 13;

            this.VLANPri.AutoSize = true;
            this.VLANPri.Location = new Point(18, 282);
            this.VLANPri.Margin = new Padding(4, 0, 4, 0);
            this.VLANPri.Name = "VLANPri";
            this.VLANPri.Size = new Size(102, 20);
            this.VLANPri.TabIndex = 12;
            this.VLANPri.Text = "VLAN Priority";

            this.tbAPPID.Location = new Point(208, 317);
            this.tbAPPID.Margin = new Padding(4, 5, 4, 5);
            this.tbAPPID.Name = "tbAPPID";
            this.tbAPPID.Size = new Size(198, 26);
            this.tbAPPID.TabIndex = 15;

            this.APPID.AutoSize = true;
            this.APPID.Location = new Point(18, 322);
            this.APPID.Margin = new Padding(4, 0, 4, 0);
            this.APPID.Name = "APPID";
            this.APPID.Size = new Size(61, 20);
            this.APPID.TabIndex = 14;
            this.APPID.Text = "APP ID";

            this.tbCBFullName.Location = new Point(208, 397);
            this.tbCBFullName.Margin = new Padding(4, 5, 4, 5);
            this.tbCBFullName.Name = "tbCBFullName";
            this.tbCBFullName.Size = new Size(198, 26);
            this.tbCBFullName.TabIndex = 17;

            this.CBFullName.AutoSize = true;
            this.CBFullName.Location = new Point(18, 402);
            this.CBFullName.Margin = new Padding(4, 0, 4, 0);
            this.CBFullName.Name = "CBFullName";
            this.CBFullName.Size = new Size(178, 20);
            this.CBFullName.TabIndex = 16;
            this.CBFullName.Text = "Control Block Full Name";

            this.tbDataSetFullName.Location = new Point(208, 437);
            this.tbDataSetFullName.Margin = new Padding(4, 5, 4, 5);
            this.tbDataSetFullName.Name = "tbDataSetFullName";
            this.tbDataSetFullName.Size = new Size(198, 26);
            this.tbDataSetFullName.TabIndex = 19;

            this.DataSetFullName.AutoSize = true;
            this.DataSetFullName.Location = new Point(18, 442);
            this.DataSetFullName.Margin = new Padding(4, 0, 4, 0);
            this.DataSetFullName.Name = "DataSetFullName";
            this.DataSetFullName.Size = new Size(148, 20);
            this.DataSetFullName.TabIndex = 18;
            this.DataSetFullName.Text = "Data Set Full Name";

            this.tbTest.Location = new Point(208, 477);
            this.tbTest.Margin = new Padding(4, 5, 4, 5);
            this.tbTest.Name = "tbTest";
            this.tbTest.Size = new Size(198, 26);
            this.tbTest.TabIndex = 21;

            this.Test.AutoSize = true;
            this.Test.Location = new Point(18, 482);
            this.Test.Margin = new Padding(4, 0, 4, 0);
            this.Test.Name = "Test";
            this.Test.Size = new Size(40, 20);
            this.Test.TabIndex = 20;
            this.Test.Text = "Test";

            this.tbConfigRev.Location = new Point(208, 517);
            this.tbConfigRev.Margin = new Padding(4, 5, 4, 5);
            this.tbConfigRev.Name = "tbConfigRev";
            this.tbConfigRev.Size = new Size(198, 26);
            this.tbConfigRev.TabIndex = 23;

            this.ConfigRev.AutoSize = true;
            this.ConfigRev.Location = new Point(18, 522);
            this.ConfigRev.Margin = new Padding(4, 0, 4, 0);
            this.ConfigRev.Name = "ConfigRev";
            this.ConfigRev.Size = new Size(119, 20);
            this.ConfigRev.TabIndex = 22;
            this.ConfigRev.Text = "Config Revision";

            this.tbNeedComm.Location = new Point(208, 557);
            this.tbNeedComm.Margin = new Padding(4, 5, 4, 5);
            this.tbNeedComm.Name = "tbNeedComm";
            this.tbNeedComm.Size = new Size(198, 26);
            this.tbNeedComm.TabIndex = 25;

            this.NeedComm.AutoSize = true;
            this.NeedComm.Location = new Point(18, 562);
            this.NeedComm.Margin = new Padding(4, 0, 4, 0);
            this.NeedComm.Name = "NeedComm";
            this.NeedComm.Size = new Size(158, 20);
            this.NeedComm.TabIndex = 24;
            this.NeedComm.Text = "Needs Commisioning";

            this.ClearAllButton.Location = new Point(208, 598);
            this.ClearAllButton.Margin = new Padding(4, 5, 4, 5);
            this.ClearAllButton.Name = "ClearAllButton";
            this.ClearAllButton.Size = new Size(200, 35);
            this.ClearAllButton.TabIndex = 26;
            this.ClearAllButton.Text = "Clear All Fields";
            this.ClearAllButton.UseVisualStyleBackColor = true;
            this.ClearAllButton.Click += new EventHandler(this.ClearAll);

            this.tbGOID.Location = new Point(208, 357);
            this.tbGOID.Margin = new Padding(4, 5, 4, 5);
            this.tbGOID.Name = "tbGOID";
            this.tbGOID.Size = new Size(198, 26);
            this.tbGOID.TabIndex = 28;

            this.GOID.AutoSize = true;
            this.GOID.Location = new Point(18, 362);
            this.GOID.Margin = new Padding(4, 0, 4, 0);
            this.GOID.Name = "GOID";
            this.GOID.Size = new Size(52, 20);
            this.GOID.TabIndex = 27;
            this.GOID.Text = "Go ID";

            this.CaseSensitiveLabel.AutoSize = true;
            this.CaseSensitiveLabel.Location = new Point(195, 14);
            this.CaseSensitiveLabel.Margin = new Padding(4, 0, 4, 0);
            this.CaseSensitiveLabel.Name = "CaseSensitiveLabel";
            this.CaseSensitiveLabel.Size = new Size(210, 20);
            this.CaseSensitiveLabel.TabIndex = 29;
            this.CaseSensitiveLabel.Text = "Search is not case-sensitive.";

            this.PartialWordSearchLabel.AutoSize = true;
            this.PartialWordSearchLabel.Location = new Point(32, 34);
            this.PartialWordSearchLabel.Margin = new Padding(4, 0, 4, 0);
            this.PartialWordSearchLabel.Name = "PartialWordSearchLabel";
            this.PartialWordSearchLabel.Size = new Size(371, 20);
            this.PartialWordSearchLabel.TabIndex = 30;
            this.PartialWordSearchLabel.Text = "Search does not need the full value to find a match.";

            this.shortNamesLabel.AutoSize = true;
            this.shortNamesLabel.Location = new Point(202, 52);
            this.shortNamesLabel.Margin = new Padding(4, 0, 4, 0);
            this.shortNamesLabel.Name = "shortNamesLabel";
            this.shortNamesLabel.Size = new Size(207, 20);
            this.shortNamesLabel.TabIndex = 31;
            this.shortNamesLabel.Text = "(Shortened names are fine.)";

            this.AcceptButton = this.SearchButton;
            this.AutoScaleDimensions = new SizeF(9f, 20f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(426, 706);
            this.Controls.Add(this.shortNamesLabel);
            this.Controls.Add(this.PartialWordSearchLabel);
            this.Controls.Add(this.CaseSensitiveLabel);
            this.Controls.Add(this.tbGOID);
            this.Controls.Add(this.GOID);
            this.Controls.Add(this.ClearAllButton);
            this.Controls.Add(this.tbNeedComm);
            this.Controls.Add(this.NeedComm);
            this.Controls.Add(this.tbConfigRev);
            this.Controls.Add(this.ConfigRev);
            this.Controls.Add(this.tbTest);
            this.Controls.Add(this.Test);
            this.Controls.Add(this.tbDataSetFullName);
            this.Controls.Add(this.DataSetFullName);
            this.Controls.Add(this.tbCBFullName);
            this.Controls.Add(this.CBFullName);
            this.Controls.Add(this.tbAPPID);
            this.Controls.Add(this.APPID);
            this.Controls.Add(this.tbVLANPri);
            this.Controls.Add(this.VLANPri);
            this.Controls.Add(this.tbVLANID);
            this.Controls.Add(this.VLANID);
            this.Controls.Add(this.tbGOOSEMAC);
            this.Controls.Add(this.GOOSEMAC);
            this.Controls.Add(this.tbIEDMAC);
            this.Controls.Add(this.IEDMAC);
            this.Controls.Add(this.tbIEDIP);
            this.Controls.Add(this.IEDIP);
            this.Controls.Add(this.tbIEDLDName);
            this.Controls.Add(this.IEDLDNAME);
            this.Controls.Add(this.SearchButton);
            this.Controls.Add(this.CheckAllTabs);
            this.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            this.Margin = new Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Search By:";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
