/*
 * Handles the configurator side of the main form. It covers the per-stream sync radio groups,
 * importing SCL files into tree tabs, copying a tree entry into one of four stream setups, key
 * filters and decimal previews for the hex VLAN and APP ID boxes, and the red/black colouring of
 * stale stream readings. An import runs from the file dialog through GetSafeFileNameAndCallParser
 * and CallSCLParser to AddNewTab, then calls Populate once per parsed entry. The "Label: value"
 * texts that Populate writes are exactly what copySCLToStream later splits at ':' to fill the
 * stream boxes, so label wording and child order form a contract between the two. Stream state is
 * shared through form fields such as the mStreamNSync values, GBL_SvConfig, the GBL_Label arrays
 * and the pktRcvStreamN flags.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using System.Net.NetworkInformation;
using System.Net.Sockets;

using System.Diagnostics;
using System.Globalization;
using System.Management;
using System.Reflection;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Renci.SshNet;
using SharpPcap;
using SharpPcap.LibPcap;


namespace SVAnalyzer
{
    public partial class SVAnalyzer : Form
    {


        /// <summary>
        /// Reads which radio button in radioPanel1 is checked and stores stream 1's sync mode in
        /// two places, mStream1Sync and GBL_SvConfig[0].mSync, which are kept equal. The label "No
        /// Sync" maps to 0 and any other checked label maps to 1; if no button is checked, the
        /// default text keeps the mode at 0.
        /// </summary>
        private void  stream1SyncRB0_CheckedChanged( System.Object  sender,  System.EventArgs  e )
       {
           string  iCheckedRB=  "No Sync" ;


           // If more than one button were checked, the last one in the panel's control order would
           // win, since each later match overwrites iCheckedRB.
           foreach( Control  iCtrl in radioPanel1.Controls)
           {
               if((iCtrl) is (RadioButton))
               {
                   RadioButton  iRBCtl= (iCtrl) as RadioButton ;

                   if(iRBCtl. Checked )
                   {
                       iCheckedRB= iRBCtl. Text ;
                   }
               }
           }


           // This is an exact, case-sensitive match against the button text, so renaming the "No
           // Sync" button would turn every choice into sync mode 1.
           if( iCheckedRB == "No Sync" )
           {
               mStream1Sync= 0 ;                                
               GBL_SvConfig[ 0].mSync= 0 ;  
           }
           else
           {
               mStream1Sync= 1 ;                        
               GBL_SvConfig[ 0].mSync= 1 ; 
           }

       }



        /// <summary>
        /// Same logic as stream 1, reading radioPanel2 and writing mStream2Sync and
        /// GBL_SvConfig[1].
        /// </summary>
        private void stream2SyncRB0_CheckedChanged(System.Object sender, System.EventArgs e)
       {
           string iCheckedRB = "No Sync";


           foreach (Control iCtrl in radioPanel2.Controls)
           {
               if ((iCtrl) is (RadioButton))
               {
                   RadioButton iRBCtl = (iCtrl) as RadioButton;

                   if (iRBCtl.Checked)
                   {
                       iCheckedRB = iRBCtl.Text;
                   }
               }
           }


           if (iCheckedRB == "No Sync")
           {
               mStream2Sync = 0;
               GBL_SvConfig[1].mSync= 0; 
           }
           else
           {
               mStream2Sync = 1;
               GBL_SvConfig[1].mSync= 1;
           }

       }



        /// <summary>
        /// Same logic, reading radioPanel3 and writing mStream3Sync and GBL_SvConfig[2].
        /// </summary>
        private void stream3SyncRB0_CheckedChanged(System.Object sender, System.EventArgs e)
       {
           string iCheckedRB = "No Sync";


           foreach (Control iCtrl in radioPanel3.Controls)
           {
               if ((iCtrl) is (RadioButton))
               {
                   RadioButton iRBCtl = (iCtrl) as RadioButton;

                   if (iRBCtl.Checked)
                   {
                       iCheckedRB = iRBCtl.Text;
                   }
               }
           }


           if (iCheckedRB == "No Sync")
           {
               mStream3Sync = 0;
               GBL_SvConfig[2].mSync= 0; 
           }
           else
           {
               mStream3Sync = 1;
               GBL_SvConfig[2].mSync= 1;
           }

       }



       /// <summary>
       /// Same logic, reading radioPanel4 and writing mStream4Sync and GBL_SvConfig[3]; the config
       /// index is always the stream number minus one.
       /// </summary>
       private void stream4SyncRB0_CheckedChanged(System.Object sender, System.EventArgs e)
       {
           string iCheckedRB = "No Sync";


           foreach (Control iCtrl in radioPanel4.Controls)
           {
               if ((iCtrl) is (RadioButton))
               {
                   RadioButton iRBCtl = (iCtrl) as RadioButton;

                   if (iRBCtl.Checked)
                   {
                       iCheckedRB = iRBCtl.Text;
                   }
               }
           }


           if (iCheckedRB == "No Sync")
           {
               mStream4Sync = 0;
               GBL_SvConfig[3].mSync = 0;
           }
           else
           {
               mStream4Sync = 1;
               GBL_SvConfig[3].mSync = 1;
           }

       }


        /// <summary>
        /// The toolbar buttons forward to the matching menu handlers, so both entry points share
        /// one code path.
        /// </summary>
        private void toolStrip_open_Click(System.Object  sender,  System.EventArgs  e )
        {
            openToolStripMenuItem_Click(sender, e);
        }

        private void toolStrip_save_Click(System.Object  sender,  System.EventArgs  e )
        {
            saveToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Lets the user pick an SCL file and hands its path on for parsing. The dialog is created
        /// once and kept in openSCLFileDialog, so later imports reopen it in the last used
        /// directory. Cancelling, or ending with an empty file name, does nothing.
        /// </summary>
        private void scl_import_Click( object  sender,  System.EventArgs  e )
      {

        if ( openSCLFileDialog  ==  null )
          {
            // Created lazily on the first click; FilterIndex and Title are set only here and
            // persist on the reused instance.
            openSCLFileDialog= new System.Windows.Forms.OpenFileDialog();
            openSCLFileDialog.FilterIndex= 0 ;
            openSCLFileDialog.Title = "Import SCL File";

            if ( ( openSCLFileDialog.ShowDialog ()  ==  System.Windows.Forms.DialogResult.OK )  &&  ( ! string.IsNullOrEmpty( openSCLFileDialog.FileName ) ) )
            {
              GetSafeFileNameAndCallParser ( openSCLFileDialog.FileName );
            }
            
          }
        else
          {
            // Show Dialog with last used Directory for Read
            if ( openSCLFileDialog.ShowDialog ()  ==  System.Windows.Forms.DialogResult.OK  &&  ! string.IsNullOrEmpty( openSCLFileDialog.FileName ) )
            {
              GetSafeFileNameAndCallParser ( openSCLFileDialog.FileName );
            }
            
          }
      }




      /// <summary>
      /// The import menu entry shares scl_import_Click, so the dialog reuse applies to both entry
      /// points.
      /// </summary>
      private void importSCLFileToolStripMenuItem_Click(System.Object  sender,  System.EventArgs  e )
      {
            scl_import_Click(sender, e);
      }

      /// <summary>
      /// Splits the file name off the full path for the tab caption and runs the parser under a
      /// wait cursor. Example: "C:\data\sub.scd" gives LastIndexOf 7 and the caption "sub.scd". A
      /// path with no backslash gives -1, so Substring(0) keeps the whole string.
      /// </summary>
      private void GetSafeFileNameAndCallParser( string  fileToOpen )
      {
            int   iIdx= fileToOpen.LastIndexOf( '\\' );

            string  iSclSafeFileName= fileToOpen.Substring( iIdx+ 1 );

            this.Cursor = Cursors.WaitCursor;



            // The full path goes to the parser and later to the tab tooltip, while the short name
            // only labels the tab.
            CallSCLParser( fileToOpen ,  iSclSafeFileName);



            this.Cursor = Cursors.Default;

            this.SetTopLevel( true );



      }



      /// <summary>
      /// Parses the SCL file into a list of SMV entries and, only when the result is PARSE_OKAY,
      /// adds one new tab holding a tree per entry. On failure an error box appears only if the
      /// parser supplied a message; otherwise the import ends silently and no tab is added.
      /// </summary>
      private void CallSCLParser( string SCLFileName, string SCLSafeFileName )
      {

            SCLParser  parser=  new SCLParser();
            // The log must be assigned before ParseSCLFile runs so that messages written during
            // the parse reach the form's m_Log.
            parser.m_pLog =  m_Log;
            List<SMV> smvList=  new List<SMV>() ;

            parser.ParseSCLFile( SCLFileName, ref smvList);

            if(parser.m_ErrorCode == SCLParser.ERROR_CODE.PARSE_OKAY)
            {
                // AddNewTab selects the page it creates, which is why SelectedTab is read right
                // after it to set the tooltip and to get the tree to fill.
                AddNewTab(SCLSafeFileName, "SCL");

                tabCtrl.SelectedTab.ToolTipText = SCLFileName;

                // After this, a right click on the tab strip also opens contextMenuStrip1 at the
                // click point through customTab_MouseClick.
                tabCtrl.MouseClick += new MouseEventHandler(customTab_MouseClick);
                CustomTabPage newTab = (CustomTabPage)tabCtrl.SelectedTab;

                int icount=0;
                foreach(SMV  smv in smvList)
                {
                    string iFullSampleRate=  " Sampling Rate = ";
                    // A sample rate of "80" is treated as samples per cycle and yields two parent
                    // nodes, one per nominal frequency; copySCLToStream later multiplies the
                    // number before "Hz" by 80, giving 4000 or 4800. Any other rate gets a single
                    // node ending in "Hz", for example "4000Hz", which copySCLToStream takes as
                    // is.
                    if( smv.sampleRate.Equals("80"))
                    {
                        // Made tree for all 80 Sampling Rates
                        Populate(smv, newTab, icount, iFullSampleRate + "80 @ 50Hz - 4000"); icount++;
                        Populate(smv, newTab, icount, iFullSampleRate + "80 @ 60Hz - 4800"); icount++;
                    }
                    else
                    {
                        Populate(smv, newTab, icount, iFullSampleRate + smv.sampleRate + "Hz" ); icount++;
                    }
               }
            }
            else if( !string.IsNullOrEmpty(parser.m_ErrorMsg)  )
            {
                MessageBox.Show("Error in parser: " + parser.m_ErrorMsg,
                     "Parse Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

      }

      /// <summary>
      /// Shows contextMenuStrip1 at the pointer for right clicks on tabCtrl; other buttons are
      /// ignored.
      /// </summary>
      private void customTab_MouseClick(System.Object sender, MouseEventArgs e)
     {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(tabCtrl, e.Location);
            }
     }










        /// <summary>
        /// Creates a CustomTabPage, adds it to tabCtrl and selects it. Name and Tag both take the
        /// name argument, so every SCL import produces a page named "SCL".
        /// customTabHeaderClickHandler depends on that name differing from the fixed pages to
        /// decide where a tab's context menu may appear.
        /// </summary>
        private void AddNewTab(string tabText, string name)
        {

            CustomTabPage newTab = new CustomTabPage();
            newTab.Text = tabText;
            newTab.Name = name;
            newTab.Tag = name;


            tabCtrl.MouseClick += new MouseEventHandler(customTabHeaderClickHandler);
            tabCtrl.TabPages.Add(newTab);
            tabCtrl.SelectedTab = newTab;
        }

        /// <summary>
        /// Builds one tree for an SMV control block. The parent node holds the name plus the
        /// sampling-rate text, followed by six "Label: value" children and then one node per ASDU
        /// listing the data-set entries. The text before the first colon of each child has to match
        /// the keys copySCLToStream switches on, and the text after it is what gets copied into a
        /// stream box.
        /// </summary>
        private void Populate(SMV smv, CustomTabPage tabPage, int index, string samplingRate)
        {
            string[] strs = new string[2];
            // When the VLAN ID is present ("dec (0xHEX)"), its hex part is shown, as the node is
            // labelled hex and copySCLToStream puts it into a hex box.
            if (smv.vlanId == NOT_FOUND)
            {
                // NOT_FOUND is kept unchanged so that copySCLToStream can recognise it and skip
                // the field.
                strs[0] = smv.vlanId;
            }
            else
            {
                // Example: "100 (0x64)" splits at 'x' into "100 (0" and "64)", and trimming ')'
                // leaves "64". A present value must contain an 'x', or index 1 does not exist.
                strs[0] = smv.vlanId.Split('x')[1].TrimEnd(')');
            }

            string[] strs1 = smv.appId.Split('x');

            string appId = "";
            if (smv.appId == NOT_FOUND)
            {
                appId = smv.appId;
            }
            else
            {
                // The hex part loses its last character and any repeats of it at the end. For
                // "16384 (0x4000)" the hex part is "4000)", and trimming ')' gives "4000".
                appId = strs1[1].TrimEnd(strs1[1][strs1[1].Length - 1]);
            }

            // copySCLToStream searches this text for the first "Hz" to derive the sample rate.
            TreeNode parentNode = new TreeNode(smv.name + samplingRate);
            parentNode.Name = "parentNode";
            // Only the parent gets contextMenuStrip2; the SMV children are not named "childNode"
            // and get no menu of their own.
            parentNode.ContextMenuStrip = contextMenuStrip2;
            tabPage.getTreeView().Nodes.Add(parentNode);

            TreeNode macNode = new TreeNode("MAC: " + smv.mac);
            TreeNode vlanIdNode = new TreeNode("VLAN ID (hex): " + strs[0]);
            TreeNode vlanPriNode = new TreeNode("VLAN Priority (hex): " + smv.vlanPri);
            TreeNode appIdNode = new TreeNode("APP ID (hex): " + appId);
            TreeNode svIdNode = new TreeNode("SV ID: " + smv.svId);
            TreeNode confRevNode = new TreeNode("Config Rev (int): " + smv.configRev);

            // The order of these children is the order in which copySCLToStream copies fields, so
            // SV ID is handled after MAC, VLAN and APP ID but before Config Rev.
            parentNode.Nodes.Add(macNode);
            parentNode.Nodes.Add(vlanIdNode);
            parentNode.Nodes.Add(vlanPriNode);
            parentNode.Nodes.Add(appIdNode);
            parentNode.Nodes.Add(svIdNode);
            parentNode.Nodes.Add(confRevNode);

            // numberAsdu must be a decimal integer string, or Int32.Parse throws. A count of zero
            // or less adds no ASDU nodes.
            int asduNum = Int32.Parse(smv.numberAsdu);
            for (int i = 1; i <= asduNum; ++i)
            {
                // ASDU labels contain no colon unless dataSetName does, so copySCLToStream
                // normally skips them as having no value.
                TreeNode asduNode = new TreeNode("ASDU[" + i.ToString() + "] - " + smv.dataSetName);
                // Every ASDU repeats the full data set, so a block with 2 ASDUs and 8 entries adds
                // 16 leaf nodes.
                foreach (var set in smv.dataSet)
                {
                    string str = set.lnClass;
                    if (!string.IsNullOrEmpty(set.doName))
                    {
                        str += " - " + set.doName;
                    }
                    if (!string.IsNullOrEmpty(set.daName))
                    {
                        str += " - " + set.daName;
                        // The description is appended only when daName contains "Mag"
                        // (case-sensitive), for example "TCTR - Amp - instMag.i" followed by the
                        // description.
                        if(set.daName.Contains("Mag"))
                        {
                            str += " " + set.description;
                        }
                    }
                    TreeNode setNode = new TreeNode(str);
                    asduNode.Nodes.Add(setNode);
                }
                parentNode.Nodes.Add(asduNode);
            }
        }

        /// <summary>
        /// Builds a tree for a GOOSE control block using the same label scheme as the SMV overload.
        /// It adds SV Quality, CT Ratio, PT Ratio, SV ID and Signal Sync nodes that have nothing
        /// after the colon.
        /// </summary>
        private void Populate(IECGOOSE goose, CustomTabPage tabPage, int index)
        {
            string[] strs = new string[2];
            if (goose.M_VLANID.M_Value == NOT_FOUND)
            {
                strs[0] = goose.M_VLANID.M_Value;
            }
            else
            {
                // When present, the VLAN value is split at spaces and only its first token is
                // shown; strs may then hold more than two entries.
                strs = goose.M_VLANID.M_Value.Split(' ');
            }

            string[] strs1 = goose.M_APPID.M_Value.Split('x');

            string appId = "";
            if (goose.M_APPID.M_Value == NOT_FOUND)
            {
                appId = goose.M_APPID.M_Value;
            }
            else
            {
                // Same APP ID extraction as the SMV overload: the text after 'x', with its last
                // character trimmed.
                appId = strs1[1].TrimEnd(strs1[1][strs1[1].Length - 1]);
            }

            TreeNode parentNode = new TreeNode(goose.M_CBNAME.M_Value);
            parentNode.Name = "parentNode";
            parentNode.ContextMenuStrip = contextMenuStrip2;
            tabPage.getTreeView().Nodes.Add(parentNode);

            TreeNode macNode = new TreeNode("MAC: " + goose.M_GOOSEMAC.M_Value);
            TreeNode vlanIdNode = new TreeNode("VLAN ID (hex): " + strs[0]);
            TreeNode vlanPriNode = new TreeNode("VLAN Priority (hex): " + goose.M_VLANPRIORITY.M_Value);
            TreeNode appIdNode = new TreeNode("APP ID (hex): " + appId);
            TreeNode svQualNode = new TreeNode("SV Quality (hex): ");
            TreeNode ctRatioNode = new TreeNode("CT Ratio (int): ");
            TreeNode ptRatioNode = new TreeNode("PT Ratio (int): ");
            TreeNode svIdNode =    new TreeNode("SV ID: ");
            TreeNode confRevNode = new TreeNode("Config Rev (int): " + goose.M_ConfigRev.M_Value);
            TreeNode sigSyncNode = new TreeNode("Signal Sync: ");

            parentNode.Nodes.Add(macNode);
            parentNode.Nodes.Add(vlanIdNode);
            parentNode.Nodes.Add(vlanPriNode);
            parentNode.Nodes.Add(appIdNode);
            parentNode.Nodes.Add(svQualNode);
            parentNode.Nodes.Add(ctRatioNode);
            parentNode.Nodes.Add(ptRatioNode);
            parentNode.Nodes.Add(svIdNode);
            parentNode.Nodes.Add(confRevNode);
            parentNode.Nodes.Add(sigSyncNode);

            // Every child gets the copy menu and the name "childNode", so copySCLToStream can
            // resolve a right click on any child to this parent.
            foreach (TreeNode node in parentNode.Nodes)
            {
                node.ContextMenuStrip = contextMenuStrip2;
                node.Name = "childNode";
            }
        }

        /// <summary>
        /// Deletes the selected tab only when its runtime type is exactly CustomTabPage. The fixed
        /// designer tabs, and any subclass of CustomTabPage, are left alone.
        /// </summary>
        private void deleteSelectedTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!tabCtrl.SelectedTab.GetType().Equals(typeof(CustomTabPage)))
            {
                return;
            }

            DeleteTab((CustomTabPage)tabCtrl.SelectedTab);
        }

        /// <summary>
        /// Disposing the page also takes it out of tabCtrl, together with its tree.
        /// </summary>
        private void DeleteTab(CustomTabPage tab)
        {
            tab.Dispose();
        }

        private void deleteTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteSelectedTabToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// A right click on a tab header first selects that tab, then shows the tab's own context
        /// menu unless it is one of the three fixed pages or has no menu. A right click outside
        /// every header leaves the selection as it was, so the menu then belongs to whichever tab
        /// was already selected.
        /// </summary>
        private void customTabHeaderClickHandler(System.Object sender, MouseEventArgs e)
        {
            // Look through all the tab page headers.
            for (int i = 0; i < tabCtrl.TabCount; i++)
            {
                // See if this tab header contains the point where
                // the mouse was clicked.
                if (tabCtrl.GetTabRect(i).Contains(e.Location) && (e.Button == MouseButtons.Right))
                {
                    // This is the one that was clicked.
                    // Make it the current tab page.
                    tabCtrl.SelectedTab = tabCtrl.TabPages[i];
                }
            }

            // Only display the context menu if it is NOT on one of the hard-coded tabs
            if ((e.Button == MouseButtons.Right) && (tabCtrl.SelectedTab.Name != "tabPage1")
                && (tabCtrl.SelectedTab.Name != "tabPage2") && (tabCtrl.SelectedTab.Name != "tabPage3")
                && (tabCtrl.SelectedTab.ContextMenuStrip != null))
            {
                // Show the tab header context menu.
                tabCtrl.SelectedTab.ContextMenuStrip.Show(tabCtrl, e.Location);
            }
        }

        /// <summary>
        /// The four copy menu items pass stream numbers 1 to 4, which copySCLToStream maps to the
        /// text boxes ending in 0 to 3.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copySCLToStream(sender, 1);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            copySCLToStream(sender, 2);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            copySCLToStream(sender, 3);
        }


       private void copyToStream4ToolStripMenuItem_Click(System.Object  sender,  System.EventArgs  e )
       {
           copySCLToStream(sender, 4);
       }


        /// <summary>
        /// Copies the fields of the right-clicked SCL tree entry into the configuration boxes of
        /// one stream (1 to 4). It finds the node under the menu's screen position and climbs from
        /// a "childNode" to its parent. It then walks the parent's children, splitting each label
        /// at ':' into key and value and writing known keys to the matching box. Finally it derives
        /// the sample rate from the "Hz" text of the parent.
        /// </summary>
        private void copySCLToStream(object sender, int stream)
        {

            // Retrieve the node that was right-clicked.
            ToolStripItem ctrl = sender as ToolStripItem;

            // If the sender is not a ToolStripItem, or its owner is not a ContextMenuStrip,
            // nothing is copied.
            if (ctrl != null)
            {
                ContextMenuStrip owner = ctrl.Owner as ContextMenuStrip;
                if (owner != null)
                {
                    // Mono leaves SourceControl unset for a tree node's menu: the menu was then
                    // opened on the tree of the selected SCL tab.
                    TreeView tree = (TreeView)(owner.SourceControl ?? ((CustomTabPage)tabCtrl.SelectedTab).getTreeView());

                    // Retrieve the location to query for the node
                    var loc = owner.Location;

                    // Convert it's screen coordinates to client coordinates based off our tree node.
                    loc = tree.PointToClient(loc);

                    // Get the node at the client location.
                    TreeNode treeNode = tree.GetNodeAt(loc);
                    // With no node at the menu position, the copy ends without changing any field.
                    if (treeNode == null)
                    {
                        return;
                    }

                    if (treeNode.Name == "childNode")
                    {
                        treeNode = treeNode.Parent;
                    }

                    // Output the node's text to the results label.
                    foreach (var node in treeNode.Nodes)
                    {
                        // There could be different number of colons in the node text, but we only care about the first one.
                        string[] strs = (node as TreeNode).Text.Split(':');
                        // The key is the label text before the first colon, for example "APP ID
                        // (hex)" from "APP ID (hex): 4000".
                        string key = strs[0];

                        // Labels without a colon keep NOT_FOUND and are skipped, as are values
                        // that the tree itself shows as NOT_FOUND.
                        string value = NOT_FOUND;
                        if (strs.Length > 1)
                        {
                            // Only the piece between the first and second colon is taken, with its
                            // leading spaces removed.
                            value = strs[1].TrimStart();
                        }

                        if (!value.Equals(NOT_FOUND))
                        {
                            switch (key)
                            {
                                case MAC:
                                    if (stream == 1)
                                    {
                                        txtMac0.Text = value;
                                    }
                                    else if (stream == 2)
                                    {
                                        txtMac1.Text = value;
                                    }
                                    else if (stream == 3)
                                    {
                                        txtMac2.Text = value;
                                    }
                                    else if (stream == 4)
                                    {
                                        txtMac3.Text = value;
                                    }
                                    break;
                                // After the VLAN text is set, the matching TextChanged handler is
                                // called directly to refresh the decimal label beside the box. The
                                // shown handlers ignore sender and e, so passing null is enough.
                                case VLAN_ID:
                                    if (stream == 1)
                                    {
                                        txtVlanId0.Text = value;
                                        strm1Id_TextChanged(null, null);
                                    }
                                    else if (stream == 2)
                                    {
                                        txtVlanId1.Text = value;
                                        strm2Id_TextChanged(null, null);
                                    }
                                    else if (stream == 3)
                                    {
                                        txtVlanId2.Text = value;
                                        strm3Id_TextChanged(null, null);
                                    }
                                    else if (stream == 4)
                                    {
                                        txtVlanId3.Text = value;
                                        strm4Id_TextChanged(null, null);
                                    }
                                    break;
                                // The priority handlers are called the same way to refresh the
                                // priority label.
                                case VLAN_PRI:
                                    if (stream == 1)
                                    {
                                        txtVlanPri0.Text = value;
                                        strm1Pri_TextChanged(null, null);
                                    }
                                    else if (stream == 2)
                                    {
                                        txtVlanPri1.Text = value;
                                        strm2Pri_TextChanged(null, null);
                                    }
                                    else if (stream == 3)
                                    {
                                        txtVlanPri2.Text = value;
                                        strm3Pri_TextChanged(null, null);
                                    }
                                    else if (stream == 4)
                                    {
                                        txtVlanPri3.Text = value;
                                        strm4Pri_TextChanged(null, null);
                                    }
                                    break;
                                case APP_ID:
                                    if (stream == 1)
                                    {
                                        txtAppId0.Text = value;
                                    }
                                    else if (stream == 2)
                                    {
                                        txtAppId1.Text = value;
                                    }
                                    else if (stream == 3)
                                    {
                                        txtAppId2.Text = value;
                                    }
                                    else if (stream == 4)
                                    {
                                        txtAppId3.Text = value;
                                    }
                                    break;
                                // SV quality, CT ratio, PT ratio and signal sync are recognised so
                                // that they raise no unknown-key warning, but nothing is copied
                                // for them.
                                case SV_QUAL:
                                    break;
                                case CT_RATIO:
                                    break;
                                case PT_RATIO:
                                    break;
                                // The 32-character limit is enforced here. Yes cuts the value to
                                // its first 32 characters with Remove(32), and No returns at once.
                                // Fields handled earlier in child order, such as MAC, VLAN and APP
                                // ID, keep their new values, while Config Rev and the sample rate
                                // are left untouched.
                                case SV_ID:
                                    if (value.Length > 32)
                                    {
                                        if (MessageBox.Show("Maximum SVID length is 32.  Do you want to proceed and have the SVID truncated to 32 characters?",
                                            "SV Analyzer", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                        {
                                            value = value.Remove(32);
                                        }
                                        else
                                        {
                                            MessageBox.Show("Copying to stream has been canceled.");
                                            return;
                                        }
                                    }
                                    if (stream == 1)
                                    {
                                        txtSvId0.Text = value;
                                    }
                                    else if (stream == 2)
                                    {
                                        txtSvId1.Text = value;
                                    }
                                    else if (stream == 3)
                                    {
                                        txtSvId2.Text = value;
                                    }
                                    else if (stream == 4)
                                    {
                                        txtSvId3.Text = value;
                                    }
                                    break;
                                case CONFIG_REV:
                                    if (stream == 1)
                                    {
                                        txtCrev0.Text = value;
                                    }
                                    else if (stream == 2)
                                    {
                                        txtCrev1.Text = value;
                                    }
                                    else if (stream == 3)
                                    {
                                        txtCrev2.Text = value;
                                    }
                                    else if (stream == 4)
                                    {
                                        txtCrev3.Text = value;
                                    }
                                    break;
                                case SIG_SYNC:
                                    break;
                                // Any key that has a value but no case shows a warning, and the
                                // loop continues with the next child.
                                default:
                                    MessageBox.Show("Warning unknown value: " + key,
                                        "GOOSE Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                        }
                    }

                    //*******************************
                    // sample rate needs to be extracted from the parent node
                    string  parentNodeText= treeNode.FullPath;

                    // search for the first "Hz" in the node text
                    int idx = parentNodeText.IndexOf("Hz");
                    // If the parent's path has no "Hz", the sample-rate box keeps its current
                    // text.
                    if ( idx >= 0 )
                    {
                        // throw away everything after "Hz"
                        parentNodeText = parentNodeText.Remove(idx);

                        // find the space so we can isolate the number
                        idx = parentNodeText.LastIndexOf(" ");
                        // Without a space before the number, nothing is written to the sample-rate
                        // box.
                        if (idx >= 0 )
                        {
                            // convert the remaining string to Int32
                               int frameRate= Convert.ToInt32( parentNodeText.Substring(idx) );

                            // Example: "Sampling Rate = 80 @ 60Hz - 4800" is cut to "... 80 @ 60",
                            // and the last space isolates " 60". Since 60 is one of the two
                            // nominal frequencies, 60 × 80 gives "4800". By contrast, "Sampling
                            // Rate = 4000Hz" gives 4000 × 1, which is "4000".
                            int   samplesPerCycle= 1;
                            // looks like 80 is the only multiplier
                            if ((frameRate == 60) || (frameRate == 50))
                            {
                                samplesPerCycle = 80;
                            }
                            String  sampleRate= Convert.ToString( frameRate * samplesPerCycle );
                            
                            if (stream == 1)
                            {
                                txtSRate0.Text = sampleRate; 
                            }
                            else if (stream == 2)
                            {
                                txtSRate1.Text = sampleRate; 
                            }
                            else if (stream == 3)
                            {
                                txtSRate2.Text = sampleRate; 
                            }
                            else if (stream == 4)
                            {
                                txtSRate3.Text = sampleRate; 
                            }
                        }

                    }

                    //*******************************
                }
            }
        }

        /// <summary>
        /// Shows an about box built from the executable's file version information: the product
        /// version parts, Comments, LegalCopyright and CompanyName. Any exception while reading
        /// this is swallowed, so the box still appears with the missing pieces left empty.
        /// </summary>
        private void aboutToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            string d = "";
            string vers = "";
            string copy = "";

            try
            {
                DateTime d2 = System.DateTime.Now;

                d = "\nBuild Date:  " + d2.Month.ToString() + "/" + d2.Day.ToString() + "/" + d2.Year.ToString();


                FileVersionInfo iVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);


                vers = String.Format(   "{0}.{1}.{2}.{3} {4}"

                                      ,iVer.ProductMajorPart
                                      ,iVer.ProductMinorPart
                                      ,iVer.ProductBuildPart
                                      ,iVer.ProductPrivatePart
                                      ,iVer.Comments

                                      );
                copy = String.Format ( "\n{0} {1}"

                                      ,iVer.LegalCopyright
                                      ,iVer.CompanyName
                                     );
            }
            catch (Exception)
            {
            }

            MessageBox.Show("Dalleno SV Analyzer\nVersion: " + vers + copy + d);
        }


        /// <summary>
        /// Asks for confirmation, then restarts the whole application, which discards all unsaved
        /// configuration and imported tabs; Cancel leaves everything as it is.
        /// </summary>
        private void newToolStripMenuItem_Click(System.Object  sender,  System.EventArgs  e )
        {
            DialogResult iDR = MessageBox.Show("All unsaved progress will be lost. Do you want to proceed?", "SV Analyzer", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (iDR == DialogResult.OK)
            {
                Application.Restart();
            }


        }

        private void toolStrip_new_Click(System.Object  sender,  System.EventArgs  e )
        {
            newToolStripMenuItem_Click(sender, e);
        }




        /// <summary>
        /// Opens the quality information popup as a modal dialog; the stream 2 and stream 3 buttons
        /// reuse this handler.
        /// </summary>
        private void stream1_svqual_info_Click(System.Object sender, System.EventArgs e)
        {

            QualInfoPopup infoPopup = new QualInfoPopup();
            infoPopup.ShowDialog();


        }

        private void stream2_svqual_info_Click(System.Object sender, System.EventArgs e)
        {
            stream1_svqual_info_Click(sender, e);
        }

        private void stream3_svqual_info_Click(System.Object sender, System.EventArgs e)
        {
            stream1_svqual_info_Click(sender, e);
        }

        /// <summary>
        /// Shows the decimal value of the hex APP ID in a tooltip for 3 seconds, so "4000" shows
        /// 16384, and an empty box shows an empty tooltip. int.Parse throws if the text is not
        /// valid hex or exceeds the Int32 range.
        /// </summary>
        private void txtAppId0_MouseHover(System.Object  sender,  System.EventArgs  e )
        {

            if (!string.IsNullOrEmpty(txtAppId0.Text))
            {
                int l = int.Parse(txtAppId0.Text, NumberStyles.HexNumber);

                appId0ToolTip.Show(l.ToString(), txtAppId0, 3000);
            }
            else
            {
                appId0ToolTip.Show("", txtAppId0, 3000);
            }
        }

        /// <summary>
        /// Same decimal tooltip for the stream 2 APP ID box.
        /// </summary>
        private void txtAppId1_MouseHover(System.Object  sender,  System.EventArgs  e )
        {
            if (!string.IsNullOrEmpty(txtAppId1.Text))
            {
                int l = int.Parse(txtAppId1.Text, NumberStyles.HexNumber);

                appId1ToolTip.Show(l.ToString(), txtAppId1, 3000);
            }
            else
            {
                appId1ToolTip.Show("", txtAppId1, 3000);
            }
        }

        /// <summary>
        /// Same decimal tooltip for the stream 3 APP ID box.
        /// </summary>
        private void txtAppId2_MouseHover(System.Object  sender,  System.EventArgs  e )
        {
            if (!string.IsNullOrEmpty(txtAppId2.Text))
            {
                int l = int.Parse(txtAppId2.Text, NumberStyles.HexNumber);

                appId2ToolTip.Show(l.ToString(), txtAppId2, 3000);
            }
            else
            {
                appId2ToolTip.Show("", txtAppId2, 3000);
            }
        }



        /// <summary>
        /// Same decimal tooltip for the VLAN ID boxes, so "64" shows 100; the same parse rules
        /// apply.
        /// </summary>
        private void vlan0_MouseHover(System.Object  sender,  System.EventArgs  e )
        {
            if (!string.IsNullOrEmpty(txtVlanId0.Text))
            {
                int l = int.Parse(txtVlanId0.Text, NumberStyles.HexNumber);

                vlan0ToolTip.Show(l.ToString(), txtVlanId0, 3000);
            }
            else
            {
                vlan0ToolTip.Show("", txtVlanId0, 3000);
            }
        }

        /// <summary>
        /// Same decimal tooltip for the stream 2 VLAN ID box.
        /// </summary>
        private void vlan1_MouseHover(System.Object  sender,  System.EventArgs  e )
        {
            if (!string.IsNullOrEmpty(txtVlanId1.Text))
            {
                int l = int.Parse(txtVlanId1.Text, NumberStyles.HexNumber);

                vlan1ToolTip.Show(l.ToString(), txtVlanId1, 3000);
            }
            else
            {
                vlan1ToolTip.Show("", txtVlanId1, 3000);
            }
        }

        /// <summary>
        /// Same decimal tooltip for the stream 3 VLAN ID box.
        /// </summary>
        private void vlan2_MouseHover(System.Object  sender,  System.EventArgs  e )
        {
            if (!string.IsNullOrEmpty(txtVlanId2.Text))
            {
                int l = int.Parse(txtVlanId2.Text, NumberStyles.HexNumber);

                vlan2ToolTip.Show(l.ToString(), txtVlanId2, 3000);
            }
            else
            {
                vlan2ToolTip.Show("", txtVlanId2, 3000);
            }
        }

        /// <summary>
        /// Same decimal tooltip for the stream 4 VLAN ID box.
        /// </summary>
        private void vlan3_MouseHover(System.Object  sender,  System.EventArgs  e )
        {
            if (!string.IsNullOrEmpty(txtVlanId3.Text))
            {
                int l = int.Parse(txtVlanId3.Text, NumberStyles.HexNumber);

                vlan3ToolTip.Show(l.ToString(), txtVlanId3, 3000);
            }
            else
            {
                vlan3ToolTip.Show("", txtVlanId3, 3000);
            }
        }

        /// <summary>
        /// Index 0 of phaseAngleCB labels the three phase columns "Lead"; any other index,
        /// including -1 for no selection, labels them "Lag".
        /// </summary>
        private void phaseAngleIndexChanged(System.Object  sender,  System.EventArgs  e )
        {
            if (phaseAngleCB.SelectedIndex == 0)
            {
                label10.Text = "Phase (Lead)";
                label52.Text = "Phase (Lead)";
                label56.Text = "Phase (Lead)";
            }
            else
            {
                label10.Text = "Phase (Lag)";
                label52.Text = "Phase (Lag)";
                label56.Text = "Phase (Lag)";
            }
        }


        /// <summary>
        /// Key filter for hex boxes: 0-9, A-F, a-f and backspace pass through, and any other
        /// character is swallowed by setting Handled. The empty branches are the accepted cases.
        /// </summary>
        private void vlanId_KeyPress(System.Object  sender,  System.Windows.Forms.KeyPressEventArgs  e )
        {
            char c= e.KeyChar ;

            if ( ( c >= 'A' )  &&  ( c <= 'F' ) )
            {
            }
            else if ( ( c >= 'a' )  &&  ( c <= 'f' ) )
            {
            }
            else if ( c  ==  '\b' )
            {
            }
            else if( ( c < '0' )  ||  ( c > '9' ) )
            {
                e.Handled= true ;
            }
        }

        /// <summary>
        /// Key filter for VLAN priority: only the digits 0 to 7 and backspace pass, which matches
        /// the 3-bit priority field of an 802.1Q tag.
        /// </summary>
        private void vlanPri_KeyPress(System.Object  sender,  System.Windows.Forms.KeyPressEventArgs  e )
        {
            char c= e.KeyChar ;

            if ( c  ==  '\b' )
            {
            }
            else if( ( c < '0' )  ||  ( c > '7' ) )
            {
                e.Handled= true ;
            }
        }


        /// <summary>
        /// A stream counts as active only when its data combo has an entry above index 0 selected;
        /// index 0 and no selection (-1) both mean inactive.
        /// </summary>
        private bool stream1Active()
        {
            bool isActive = false;

            if (comboSvData0.SelectedIndex > 0)
            {
                isActive = true;
            }
            return isActive;
        }

        /// <summary>
        /// Same rule for stream 2, using comboSvData1.
        /// </summary>
        private bool stream2Active()
        {
            bool isActive = false;

            if (comboSvData1.SelectedIndex > 0)
            {
                isActive = true;
            }
            return isActive;
        }

        /// <summary>
        /// Same rule for stream 3, using comboSvData2.
        /// </summary>
        private bool stream3Active()
        {
            bool isActive = false;

            if (comboSvData2.SelectedIndex > 0)
            {
                isActive = true;
            }
            return isActive;
        }


        /// <summary>
        /// Checks the first three streams on each call. For a stream whose received flag is still
        /// false, each of the eight rows turns the readings red if it shows a value; a row showing
        /// "XXX" calls resetTextColor for the whole stream instead. Each flag is cleared after its
        /// check, so the next call finds it false unless something sets it again in between.
        /// </summary>
        private void stream_active_timeout(System.Object s, System.EventArgs e)
        {
            if (!pktRcvStream1)
            {
                for (int i=0; i < 8; i++)
                {
                    if(GBL_LabelRms[0, i].Text != "XXX")
                    {
                        GBL_LabelRms[0, i].ForeColor = Color.Red;
                        GBL_LabelPhase[0, i].ForeColor = Color.Red;
                        GBL_LabelFreq[0, i].ForeColor = Color.Red;
                        GBL_LabelName[0].ForeColor = Color.Red;
                        GBL_SyncStatus[0].ForeColor = Color.Red;
                    }
                    else
                    {
                        resetTextColor(0);
                    }
                }
            }
            pktRcvStream1 = false;

            if (!pktRcvStream2)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (GBL_LabelRms[1, i].Text != "XXX")
                    {
                        GBL_LabelRms[1, i].ForeColor = Color.Red;
                        GBL_LabelPhase[1, i].ForeColor = Color.Red;
                        GBL_LabelFreq[1, i].ForeColor = Color.Red;
                        GBL_LabelName[1].ForeColor = Color.Red;
                        GBL_SyncStatus[1].ForeColor = Color.Red;
                    } 
                    else
                    {
                        resetTextColor(1);
                    }
                }
            }
            pktRcvStream2 = false;

            if (!pktRcvStream3)
            {
                for (int i = 0; i < 8; i++)
                {
                    if ( GBL_LabelRms[2, i].Text != "XXX")
                    {
                        GBL_LabelRms[2, i].ForeColor = Color.Red;
                        GBL_LabelPhase[2, i].ForeColor = Color.Red;
                        GBL_LabelFreq[2, i].ForeColor = Color.Red;
                        GBL_LabelName[2].ForeColor = Color.Red;
                        GBL_SyncStatus[2].ForeColor = Color.Red;
                    }
                    else
                    {
                        resetTextColor(2);
                    }
                }
            }
            pktRcvStream3 = false;

        }


        /// <summary>
        /// Sets the name label, the sync status and all eight rows of one stream (0-based index)
        /// back to black.
        /// </summary>
        private void resetTextColor(int stream)
        {
            GBL_LabelName[stream].ForeColor = Color.Black;
            GBL_SyncStatus[stream].ForeColor = Color.Black;
            for (int i = 0; i < 8; ++i)
            {
                GBL_LabelRms[stream, i].ForeColor = Color.Black;
                GBL_LabelPhase[stream, i].ForeColor = Color.Black;
                GBL_LabelFreq[stream, i].ForeColor = Color.Black;
            }
        }



        /// <summary>
        /// Opens the IP detection popup modally and copies its address into txtIp only when the
        /// popup returned a non-empty string; otherwise the existing address stays.
        /// </summary>
        private void button1_Click_1(System.Object  sender,  System.EventArgs  e )
        {
            DetectIpPopup newPopup = new DetectIpPopup();
            newPopup.ShowDialog();

            if (newPopup.getIPAddress() != "")
            {
                txtIp.Text = newPopup.getIPAddress();
            }
        }



        /// <summary>
        /// Keeps the label beside stream 1's VLAN ID box showing the converted value of its hex
        /// text in parentheses, or blank when the box is empty. copySCLToStream also calls this
        /// directly after writing the box.
        /// </summary>
        private void strm1Id_TextChanged(System.Object  sender,  System.EventArgs  e )
        {
            if (string.IsNullOrEmpty(txtVlanId0.Text))
            {
                strm1IdHexLbl.Text = "";
            }
            else
            {
               strm1IdHexLbl.Text = "(" + ConvertHexStrToIntStr(txtVlanId0.Text) + ")";
            }
        }




        /// <summary>
        /// Same preview for the stream 1 VLAN priority box.
        /// </summary>
        private void strm1Pri_TextChanged(System.Object  sender,  System.EventArgs  e )
        {
            if (string.IsNullOrEmpty(txtVlanPri0.Text))
            {
                strm1PriHexLbl.Text = "";
            }
            else
            {
                strm1PriHexLbl.Text = "(" + ConvertHexStrToIntStr(txtVlanPri0.Text) + ")";
            }
        }


        /// <summary>
        /// Same preview for the stream 2 VLAN ID box.
        /// </summary>
        private void strm2Id_TextChanged(System.Object  sender,  System.EventArgs  e )
        {
            if (string.IsNullOrEmpty(txtVlanId1.Text))
            {
                strm2IdHexLbl.Text = "";
            }
            else
            {
                strm2IdHexLbl.Text = "(" + ConvertHexStrToIntStr(txtVlanId1.Text) + ")";
            }
        }

        /// <summary>
        /// Same preview for the stream 2 VLAN priority box.
        /// </summary>
        private void strm2Pri_TextChanged(System.Object  sender,  System.EventArgs  e )
        {
            if (string.IsNullOrEmpty(txtVlanPri1.Text))
            {
                strm2PriHexLbl.Text = "";
            }
            else
            {
                strm2PriHexLbl.Text = "(" + ConvertHexStrToIntStr(txtVlanPri1.Text) + ")";
            }
        }

        /// <summary>
        /// Same preview for the stream 3 VLAN ID box.
        /// </summary>
        private void strm3Id_TextChanged(System.Object  sender,  System.EventArgs  e )
        {
            if (string.IsNullOrEmpty(txtVlanId2.Text))
            {
                strm3IdHexLbl.Text = "";
            }
            else
            {
                strm3IdHexLbl.Text = "(" + ConvertHexStrToIntStr(txtVlanId2.Text) + ")";
            }
        }

        /// <summary>
        /// Same preview for the stream 3 VLAN priority box.
        /// </summary>
        private void strm3Pri_TextChanged(System.Object  sender,  System.EventArgs  e )
        {
            if (string.IsNullOrEmpty(txtVlanPri2.Text))
            {
                strm3PriHexLbl.Text = "";
            }
            else
            {
                strm3PriHexLbl.Text = "(" + ConvertHexStrToIntStr(txtVlanPri2.Text) + ")";
            }
        }


    }
}
