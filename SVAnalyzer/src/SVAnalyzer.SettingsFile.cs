/*
 * Saves the analyzer form's settings to an XML file and loads them back, and also handles several
 * menu items, the channel-mapping combo boxes and the stream 1 info popup. Saving copies the
 * per-stream configs, the IP text, the channel map, the combo selections, the graph series colours
 * and the check states of the visibility tree into an SvAnalyzerSaveData object, then serializes
 * it with XmlSerializer. Opening reverses this, and the order it sets things in matters, because
 * setting a combo's SelectedIndex fires that combo's change handler. mFileName is shared between
 * the menu handlers: Save reuses it, while Save As and Open replace it. The info popup shows
 * header fields from m_Stream1Packet. Depending on which comparison the user picks in it, the
 * current RMS, phase and frequency labels are copied into one of several comparison panels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using SharpPcap;
using System.Xml.Serialization;
using System.Management;
using System.Net.Http;  // Required for access to 'HttpClient' and 'HttpContent'
using System.Threading; // Required for access to background objects (Mutex, Thread, ThreadStart, ParameterizedThreadStart, etc)
using SVAnalyzer.AST;
using Renci.SshNet;     // Required for access to SSH/SFTP functions

namespace SVAnalyzer
{
    public partial class SVAnalyzer : Form
    {
        /// <summary>
        /// Builds an SvAnalyzerSaveData from the form's current state and writes it to fileName as
        /// XML. Any exception is caught and shown in a message box and is not rethrown, so callers
        /// such as the Save menu handlers get no other sign that the save failed.
        /// </summary>
        private void save(string fileName)
        {
            try
            {
                SvAnalyzerSaveData saveData = new SvAnalyzerSaveData();
                // The saved config array is sized to the first dimension of GBL_SvConfig, one
                // ConfigData per entry. On open, only the smaller of this count and the form's
                // count is copied back.
                int length = this.GBL_SvConfig.GetLength(0);
                saveData.numStreams = SVAnalyzer.GBL_Num_Streams;
                saveData.SvConfig = new ConfigData[length];
                // These arrays hold one flag per top-level node of treeViewStreamVisibility and
                // are indexed by node position. The tree must therefore have at most three stream
                // nodes, or the save loop below runs past their end.
                saveData.isStreamChecked = new bool[3];
                saveData.isVoltageChecked = new bool[3];
                saveData.isCurrentChecked = new bool[3];
                // Four flags per stream and quantity, one for each child node under that stream's
                // current group or voltage group in the visibility tree.
                saveData.isV1GenChecked = new bool[4];
                saveData.isI1GenChecked = new bool[4];
                saveData.isV2GenChecked = new bool[4];
                saveData.isI2GenChecked = new bool[4];
                saveData.isV3GenChecked = new bool[4];
                saveData.isI3GenChecked = new bool[4];
                // Jagged 3 by 8 array of ARGB integers, one row per stream and one entry per
                // series drawn on that stream's graph, matching the GBL_Series[x, y] indices read
                // below.
                saveData.graphColors = new int[3][];  // three streams with color for 8 rows of output on each graph
                for (int i = 0; i < 3; i++)
                {
                    saveData.graphColors[i] = new int[8];
                }
                for (int i = 0; i < 3; i++)
                {
                    saveData.graphColors[i] = new int[8];
                }
                for (int i = 0; i < 3; i++)
                {
                    saveData.graphColors[i] = new int[8];
                }

                // Each ConfigData is filled from the matching GBL_SvConfig element. Passing it by
                // ref hands over the array element itself rather than a local copy of it.
                for (int i = 0; i < length; i++)
                {
                    saveData.SvConfig[i] = new ConfigData();
                    saveData.SvConfig[i].SetSaveDataFromConfig(ref this.GBL_SvConfig[i]);
                }

                // The SvData member is stored as it stands, and XmlSerializer writes whatever
                // public state it exposes.
                saveData.SvData = this.GBL_SvData;
                saveData.IP = this.txtIp.Text;
                saveData.channelMap = this.Mapping;
                // With no interface selected, SelectedItem is null and comboIntf is left at its
                // default value in the saved data.
                if (this.comboIntf.SelectedItem != null)
                {
                    saveData.comboIntf = this.comboIntf.SelectedItem.ToString();
                }
                // Selections are saved as indices, not as text, so restoring them only gives the
                // same choices if each combo lists its items in the same order. An empty selection
                // is saved as -1.
                saveData.freqCombo = this.CaptureFreqComboBox.SelectedIndex;
                saveData.phaseCombo = this.phaseAngleCB.SelectedIndex;
                saveData.current = this.currentunits.SelectedIndex;
                saveData.voltage = this.voltageunits.SelectedIndex;
                for (int x = 0; x < 3; x++)  // for the three streams
                {
                    for (int y = 0; y < 8; y++) // for the eight rows of output
                    {
                        // ToArgb packs alpha, red, green and blue into one int. For example,
                        // opaque red (A=255, R=255, G=0, B=0) becomes 0xFFFF0000, which is -65536
                        // as a signed int. Color.FromArgb on open turns it back into the same
                        // colour.
                        saveData.graphColors[x][y] = this.GBL_Series[x, y].Color.ToArgb();
                    }
                }


                // Walks each stream node on the assumption that FirstNode is the current group and
                // LastNode is the voltage group, each with at least four children. A missing child
                // makes NextNode null and throws, which the catch below reports.
                for (int i = 0; i < treeViewStreamVisibility.Nodes.Count; i++)
                {
                    saveData.isStreamChecked[i] = treeViewStreamVisibility.Nodes[i].Checked;
                    saveData.isCurrentChecked[i] = treeViewStreamVisibility.Nodes[i].FirstNode.Checked;
                    // The cursor starts on the first child and trails one step behind what is
                    // read. With children A, B, C, D: j=0 reads A; j=1 reads A.NextNode=B and
                    // moves to B; j=2 reads C and moves to C; j=3 reads D.
                    TreeNode currentNodeCurrent = treeViewStreamVisibility.Nodes[i].FirstNode.FirstNode;

                    for (int j = 0; j < 4; j++)
                    {
                        // The node index picks the destination array: 0 fills the stream 1 arrays,
                        // 1 fills the stream 2 arrays, and any other index fills the stream 3
                        // arrays.
                        if (i == 0)
                        {
                            if (j == 0)
                            {
                                saveData.isI1GenChecked[j] = currentNodeCurrent.Checked;
                            }
                            else
                            {
                                saveData.isI1GenChecked[j] = currentNodeCurrent.NextNode.Checked;
                                currentNodeCurrent = currentNodeCurrent.NextNode;
                            }
                        }
                        else if (i == 1)
                        {
                            if (j == 0)
                            {
                                saveData.isI2GenChecked[j] = currentNodeCurrent.Checked;
                            }
                            else
                            {
                                saveData.isI2GenChecked[j] = currentNodeCurrent.NextNode.Checked;
                                currentNodeCurrent = currentNodeCurrent.NextNode;
                            }
                        }
                        else
                        {
                            if (j == 0)
                            {
                                saveData.isI3GenChecked[j] = currentNodeCurrent.Checked;
                            }
                            else
                            {
                                saveData.isI3GenChecked[j] = currentNodeCurrent.NextNode.Checked;
                                currentNodeCurrent = currentNodeCurrent.NextNode;
                            }
                        }
                    }

                    // LastNode is taken as the voltage group. If a stream node had only one child,
                    // FirstNode and LastNode would be the same node, and both passes would read
                    // the same four children.
                    saveData.isVoltageChecked[i] = treeViewStreamVisibility.Nodes[i].LastNode.Checked;
                    TreeNode currentNodeVoltage = treeViewStreamVisibility.Nodes[i].LastNode.FirstNode;

                    // Same trailing-cursor walk as the current loop, here over the voltage group's
                    // first four children.
                    for (int k = 0; k < 4; k++)
                    {
                        if (i == 0)
                        {
                            if (k == 0)
                            {
                                saveData.isV1GenChecked[k] = currentNodeVoltage.Checked;
                            }
                            else
                            {
                                saveData.isV1GenChecked[k] = currentNodeVoltage.NextNode.Checked;
                                currentNodeVoltage = currentNodeVoltage.NextNode;
                            }
                        }
                        else if (i == 1)
                        {
                            if (k == 0)
                            {
                                saveData.isV2GenChecked[k] = currentNodeVoltage.Checked;
                            }
                            else
                            {
                                saveData.isV2GenChecked[k] = currentNodeVoltage.NextNode.Checked;
                                currentNodeVoltage = currentNodeVoltage.NextNode;
                            }
                        }
                        else
                        {
                            if (k == 0)
                            {
                                saveData.isV3GenChecked[k] = currentNodeVoltage.Checked;
                            }
                            else
                            {
                                saveData.isV3GenChecked[k] = currentNodeVoltage.NextNode.Checked;
                                currentNodeVoltage = currentNodeVoltage.NextNode;
                            }
                        }
                    }
                }
                

                // The serializer writes the public fields and properties of SvAnalyzerSaveData.
                // Open uses a serializer for the same type, so the two stay compatible only while
                // this type's shape matches files already saved.
                XmlSerializer s = new XmlSerializer(typeof(SvAnalyzerSaveData));
                // StreamWriter creates the file or overwrites an existing one. The using block
                // disposes the writer, which flushes the text to disk, even when Serialize throws.
                using (TextWriter w = new StreamWriter(fileName))
                {
                    s.Serialize(w, saveData);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Save As stores the chosen path in mFileName only when the dialog returns OK, so after a
        /// cancel the next plain Save still targets the previous file, if there was one.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                mFileName = saveFileDialog1.FileName;
                save(mFileName);
            }
        }

        /// <summary>
        /// When no file has been saved or opened yet, Save falls back to the Save As dialog.
        /// Otherwise it overwrites the remembered file without asking.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mFileName == null)
            {
                this.saveAsToolStripMenuItem_Click(sender, e);
            }
            else
            {
                save(mFileName);
            }
        }

        /// <summary>
        /// Loads a settings file and pushes every value back into the form. Any failure is reported
        /// in a message box, and UpdateGui runs afterwards in every case, including when the dialog
        /// was cancelled.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // mFileName is set before the file is read, so if the file fails to load, a
                    // later Save still writes to this path.
                    mFileName = openFileDialog1.FileName;
                    XmlSerializer s = new XmlSerializer(typeof(SvAnalyzerSaveData));
                    using (TextReader r = new StreamReader(mFileName))
                    {
                        SvAnalyzerSaveData SaveData = (SvAnalyzerSaveData)s.Deserialize(r);
                        int SVAlength = this.GBL_SvConfig.GetLength(0);
                        int SVBlength = SaveData.SvConfig.GetLength(0);
                        // Copies only as many configs as both sides have. For example, with four
                        // entries in the form and three in the file, entries 0 to 2 are loaded and
                        // entry 3 keeps its current values, including its mSync, which the radio
                        // buttons below read.
                        int length = Math.Min(SVAlength, SVBlength);
                        // The stream count is set first so that setStreamMappingComboBoxes and the
                        // branch on "4" below both see the loaded count.
                        SVAnalyzer.GBL_Num_Streams = SaveData.numStreams;
                        for (int i = 0; i < length; i++)
                        {
                            SaveData.SvConfig[i].SetConfigFromSaveData(ref this.GBL_SvConfig[i]);
                        }

                        this.txtIp.Text = SaveData.IP;
                        setStreamMappingComboBoxes(GBL_Num_Streams);
                        // Mapping now refers to the loaded array. Setting each combo's
                        // SelectedIndex fires that combo's change handler, which writes the index
                        // back into this array and checks it against the loaded entries that
                        // follow.
                        this.Mapping = SaveData.channelMap;
                        // The count is compared as the text "4". Any other value takes the
                        // three-combo branch.
                        if (GBL_Num_Streams.Equals("4"))
                        {
                            // Files without a channel map yield a null Mapping, which is replaced
                            // by all zeros so that every combo selects its first item.
                            if(this.Mapping == null)
                            {
                                this.Mapping = new int[4];
                                for(int i = 0; i < this.Mapping.Length; i++)
                                {
                                    this.Mapping[i] = 0;
                                }
                            }
                            // The loaded map must have at least four entries here. A loaded map
                            // containing a repeated non-zero value trips the duplicate check in
                            // the change handler, which resets that combo to 0 and shows the
                            // mapping error dialog while the file is still loading.
                            this.comboSvData0.SelectedIndex = this.Mapping[0];
                            this.comboSvData1.SelectedIndex = this.Mapping[1];
                            this.comboSvData2.SelectedIndex = this.Mapping[2];
                            this.comboSvData3.SelectedIndex = this.Mapping[3];
                        }
                        else
                        {
                            if (this.Mapping == null)
                            {
                                this.Mapping = new int[3];
                                for (int i = 0; i < this.Mapping.Length; i++)
                                {
                                    this.Mapping[i] = 0;
                                }
                            }
                            // Three-stream case. Only the first three entries are applied, and the
                            // loaded map must have at least that many.
                            this.comboSvData0.SelectedIndex = this.Mapping[0];
                            this.comboSvData1.SelectedIndex = this.Mapping[1];
                            this.comboSvData2.SelectedIndex = this.Mapping[2];
                        }
                        // FindStringExact returns -1 when no item matches the saved text, and
                        // setting SelectedIndex to -1 clears the selection instead of failing.
                        this.comboIntf.SelectedIndex = this.comboIntf.FindStringExact(SaveData.comboIntf);
                        // Saved indices are applied directly. A value outside -1 to Count-1 for
                        // that combo throws ArgumentOutOfRangeException, and the catch below then
                        // reports it, skipping every step that follows.
                        this.CaptureFreqComboBox.SelectedIndex = SaveData.freqCombo;
                        this.phaseAngleCB.SelectedIndex = SaveData.phaseCombo;
                        this.currentunits.SelectedIndex = SaveData.current;
                        this.voltageunits.SelectedIndex = SaveData.voltage;
                        // Setting SelectedIndex in code commits nothing: the units are applied as
                        // their handlers apply them.
                        currentunits_SelectionChangeCommitted(this.currentunits, EventArgs.Empty);
                        voltageunits_SelectionChangeCommitted(this.voltageunits, EventArgs.Empty);
                        for (int x = 0; x < 3; x++)  // for the three streams
                        {
                            for (int y = 0; y < 8; y++) // for the eight rows of output
                            {
                                // Restores each series colour from its packed ARGB value. Each
                                // saved row must hold eight entries.
                                this.GBL_Series[x, y].Color = Color.FromArgb(SaveData.graphColors[x][y]);
                            }
                        }
                        // The sync read from the file (or kept, for a stream the file has no
                        // config for) sets the buttons. Only Sync == 1 selects the RB1 button.
                        // Every other value, including 2 or more, selects RB0.
                        if (this.GBL_SvConfig[0].mSync == 1)
                        {
                            this.stream1SyncRB1.Checked = true;
                        }
                        else
                        {
                            this.stream1SyncRB0.Checked = true;
                        }
                        if (this.GBL_SvConfig[1].mSync == 1)
                        {
                            this.stream2SyncRB1.Checked = true;
                        }
                        else
                        {
                            this.stream2SyncRB0.Checked = true;
                        }
                        if (this.GBL_SvConfig[2].mSync == 1)
                        {
                            this.stream3SyncRB1.Checked = true;
                        }
                        else
                        {
                            this.stream3SyncRB0.Checked = true;
                        }
                        // The fourth config is read even in three-stream mode, so GBL_SvConfig
                        // must have at least four entries.
                        if (this.GBL_SvConfig[3].mSync == 1)
                        {
                            this.stream4SyncRB1.Checked = true;
                        }
                        else
                        {
                            this.stream4SyncRB0.Checked = true;
                        }

                        // Restores the tree with the same trailing-cursor walk that save uses.
                        // Files saved without isStreamChecked leave every check box as it is,
                        // while the other flag arrays are assumed to be present whenever
                        // isStreamChecked is.
                        for (int i = 0; i < treeViewStreamVisibility.Nodes.Count; i++)
                        {
                            if (SaveData.isStreamChecked != null) {
                              this.treeViewStreamVisibility.Nodes[i].Checked = SaveData.isStreamChecked[i];
                              this.treeViewStreamVisibility.Nodes[i].FirstNode.Checked = SaveData.isCurrentChecked[i];
                              // Cursor on the current group's first child. j=0 sets that child,
                              // and each later step sets NextNode and then advances, so children
                              // one to four receive entries 0 to 3 of the chosen array.
                              TreeNode currentNodeCurrent = this.treeViewStreamVisibility.Nodes[i].FirstNode.FirstNode;

                              for (int j = 0; j < 4; j++)
                              {
                                // As in save, node 0 uses the stream 1 arrays, node 1 the stream 2
                                // arrays, and any higher node the stream 3 arrays.
                                if (i == 0)
                                {
                                    if (j == 0)
                                    {
                                        currentNodeCurrent.Checked = SaveData.isI1GenChecked[j];
                                    }
                                    else
                                    {
                                        currentNodeCurrent.NextNode.Checked = SaveData.isI1GenChecked[j];
                                        currentNodeCurrent = currentNodeCurrent.NextNode;
                                    }
                                }
                                else if (i == 1)
                                {
                                    if (j == 0)
                                    {
                                        currentNodeCurrent.Checked = SaveData.isI2GenChecked[j];
                                    }
                                    else
                                    {
                                        currentNodeCurrent.NextNode.Checked = SaveData.isI2GenChecked[j];
                                        currentNodeCurrent = currentNodeCurrent.NextNode;
                                    }
                                }
                                else
                                {
                                    if (j == 0)
                                    {
                                        currentNodeCurrent.Checked = SaveData.isI3GenChecked[j];
                                    }
                                    else
                                    {
                                        currentNodeCurrent.NextNode.Checked = SaveData.isI3GenChecked[j];
                                        currentNodeCurrent = currentNodeCurrent.NextNode;
                                    }
                                }
                              }

                              // The voltage group is the stream node's LastNode. Its first four
                              // children take the voltage flags in order.
                              this.treeViewStreamVisibility.Nodes[i].LastNode.Checked = SaveData.isVoltageChecked[i];
                              TreeNode currentNodeVoltage = this.treeViewStreamVisibility.Nodes[i].LastNode.FirstNode;

                              for (int k = 0; k < 4; k++)
                              {
                                if (i == 0)
                                {
                                    if (k == 0)
                                    {
                                        currentNodeVoltage.Checked = SaveData.isV1GenChecked[k];
                                    }
                                    else
                                    {
                                        currentNodeVoltage.NextNode.Checked = SaveData.isV1GenChecked[k];
                                        currentNodeVoltage = currentNodeVoltage.NextNode;
                                    }
                                }
                                else if (i == 1)
                                {
                                    if (k == 0)
                                    {
                                        currentNodeVoltage.Checked = SaveData.isV2GenChecked[k];
                                    }
                                    else
                                    {
                                        currentNodeVoltage.NextNode.Checked = SaveData.isV2GenChecked[k];
                                        currentNodeVoltage = currentNodeVoltage.NextNode;
                                    }
                                }
                                else
                                {
                                    if (k == 0)
                                    {
                                        currentNodeVoltage.Checked = SaveData.isV3GenChecked[k];
                                    }
                                    else
                                    {
                                        currentNodeVoltage.NextNode.Checked = SaveData.isV3GenChecked[k];
                                        currentNodeVoltage = currentNodeVoltage.NextNode;
                                    }
                                }
                              }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Runs whether the load succeeded, failed part way through or was cancelled, so the
            // display is refreshed from whatever state the form was left in.
            UpdateGui((int)BIT_FIELD.FIELD_NONE);
        }

        /// <summary>
        /// Application.Exit asks every open form to close and then returns. UpdateGui still runs
        /// after it returns.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Application.Exit();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            UpdateGui((int)BIT_FIELD.FIELD_NONE);
        }


        /// <summary>
        /// Each check-state change flips the three missed-packet labels rather than setting them
        /// from the menu's state. They therefore match the menu only if they start in the matching
        /// state and every change passes through here.
        /// </summary>
        private void debugModeToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            labelStream1MissedPackets.Visible = !labelStream1MissedPackets.Visible;
            labelStream2MissedPackets.Visible = !labelStream2MissedPackets.Visible;
            labelStream3MissedPackets.Visible = !labelStream3MissedPackets.Visible;
        }


        /// <summary>
        /// Stores the new selection in Mapping[0] and rejects it if another stream already maps to
        /// the same non-zero index. Four-stream mode compares it with three other entries and
        /// three-stream mode with two. Index 0 is exempt, so any number of combos may share it.
        /// </summary>
        private void comboSvData0_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Mapping[0] = this.comboSvData0.SelectedIndex;
            if (SVAnalyzer.GBL_Num_Streams.Equals("4"))
            {
                // On a clash, setting SelectedIndex to 0 re-enters this handler. That call stores
                // 0 in Mapping[0] and passes, because 0 is exempt, before the error dialog opens.
                // For example, with Mapping {2,1,0}, choosing 1 here clashes with Mapping[1], so
                // combo 0 returns to 0 and Mapping becomes {0,1,0}.
                if ((this.Mapping[0] == this.Mapping[1] || this.Mapping[0] == this.Mapping[2] || this.Mapping[0] == this.Mapping[3]) && (this.comboSvData0.SelectedIndex != 0))
                {
                    this.comboSvData0.SelectedIndex = 0;
                    ChannelMappingError f = new ChannelMappingError();
                    f.ShowDialog();
                }
            }
            else if (this.Mapping[0] == this.Mapping[1] || this.Mapping[0] == this.Mapping[2])
            {
                if (this.comboSvData0.SelectedIndex != 0)
                {
                    this.comboSvData0.SelectedIndex = 0;
                    ChannelMappingError f = new ChannelMappingError();
                    f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same rule for the second mapping combo: its index is stored in Mapping[1] and checked
        /// against the other entries, and a non-zero clash resets it to 0 through a re-entrant call
        /// before the error dialog is shown.
        /// </summary>
        private void comboSvData1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Mapping[1] = this.comboSvData1.SelectedIndex;
            if (SVAnalyzer.GBL_Num_Streams.Equals("4"))
            {
                if ((this.Mapping[1] == this.Mapping[0] || this.Mapping[1] == this.Mapping[2] || this.Mapping[1] == this.Mapping[3]) && (this.comboSvData1.SelectedIndex != 0))
                {
                    this.comboSvData1.SelectedIndex = 0;
                    ChannelMappingError f = new ChannelMappingError();
                    f.ShowDialog();
                }
            }
            else if (this.Mapping[1] == this.Mapping[0] || this.Mapping[1] == this.Mapping[2])
            {
                if (this.comboSvData1.SelectedIndex != 0)
                {
                    this.comboSvData1.SelectedIndex = 0;
                    ChannelMappingError f = new ChannelMappingError();
                    f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same rule for the third mapping combo, writing Mapping[2]. In three-stream mode only
        /// Mapping[0] and Mapping[1] are compared.
        /// </summary>
        private void comboSvData2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Mapping[2] = this.comboSvData2.SelectedIndex;
            if (SVAnalyzer.GBL_Num_Streams.Equals("4"))
            {
                if ((this.Mapping[2] == this.Mapping[1] || this.Mapping[2] == this.Mapping[0] || this.Mapping[2] == this.Mapping[3]) && (this.comboSvData2.SelectedIndex != 0))
                {
                    this.comboSvData2.SelectedIndex = 0;
                    ChannelMappingError f = new ChannelMappingError();
                    f.ShowDialog();
                }
            }
            else if (this.Mapping[2] == this.Mapping[1] || this.Mapping[2] == this.Mapping[0])
            {
                if (this.comboSvData2.SelectedIndex != 0)
                {
                    this.comboSvData2.SelectedIndex = 0;
                    ChannelMappingError f = new ChannelMappingError();
                    f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Fills the info popup from the last stream 1 packet, if there is one, and shows it as a
        /// modal dialog. Afterwards, whichever comparison the popup reports is copied into its
        /// panel. The control names used with Controls[...] must match top-level controls of the
        /// popup, because the string indexer yields null for a name it does not find.
        /// </summary>
        private void SVInfo1_Click(object sender, EventArgs e)
        {
            // Info Popup window
            SVDataPopup sVDataPopup = new SVDataPopup(GBL_Num_Streams);

            // Update Info Popup window with current info
            if (this.m_Stream1Packet != null)
            {
                // BitConverter.ToString writes each byte as two uppercase hex digits joined by
                // hyphens. For example, bytes 0x0A, 0x1B and 0x2C become "0A-1B-2C".
                sVDataPopup.Controls["txtMac"].Text = BitConverter.ToString(m_Stream1Packet.mDstAddr);
                // The VLAN id is shown in hex, with its decimal value in the label beside it. For
                // example, 100 shows as "64" and "(100)". Without a VLAN tag, the text box shows
                // NOT_FOUND and the decimal label is left empty.
                sVDataPopup.Controls["txtVlanId"].Text = this.m_Stream1Packet.mVlanIdPresent ? (this.m_Stream1Packet.mVlanId.ToString("X")) : SVAnalyzer.NOT_FOUND;
                sVDataPopup.Controls["vlanIdDecimalLabel"].Text = this.m_Stream1Packet.mVlanIdPresent ? ("(" + this.m_Stream1Packet.mVlanId.ToString() + ")") : "";
                // The priority text is the fixed string "1" whenever a VLAN id is present, rather
                // than a value read from the packet.
                sVDataPopup.Controls["txtVlanPri"].Text = this.m_Stream1Packet.mVlanIdPresent ? "1" : SVAnalyzer.NOT_FOUND;
                sVDataPopup.Controls["txtAppId"].Text = this.m_Stream1Packet.mAppId.ToString("X");
                sVDataPopup.Controls["appIdDecimalLabel"].Text = "(" + this.m_Stream1Packet.mAppId.ToString() + ")";
                // Both reserved fields follow the same pattern: hex in the text box and decimal in
                // parentheses in the label beside it.
                sVDataPopup.Controls["txtResv1"].Text = this.m_Stream1Packet.mResv1.ToString("X");
                sVDataPopup.Controls["Resv1DecimalLabel"].Text = "(" + this.m_Stream1Packet.mResv1.ToString() + ")";
                sVDataPopup.Controls["txtResv2"].Text = this.m_Stream1Packet.mResv2.ToString("X");
                sVDataPopup.Controls["Resv2DecimalLabel"].Text = "(" + this.m_Stream1Packet.mResv2.ToString() + ")";
                // The quality word is formatted as hex text, and BuildSvQualString turns that text
                // into what the box displays.
                sVDataPopup.Controls["txtSvQual"].Text = BuildSvQualString(this.m_Stream1Packet.mPdu.mQuality.ToString("X"));
                // The svID bytes are decoded as ASCII, so any byte above 0x7F appears as a
                // question mark.
                sVDataPopup.Controls["txtSvId"].Text = System.Text.Encoding.ASCII.GetString( this.m_Stream1Packet.mPdu.mSvId );
                sVDataPopup.Controls["txtCrev"].Text = this.m_Stream1Packet.mPdu.mConfRev.ToString();
                sVDataPopup.Controls["txtSync"].Text = this.m_Stream1Packet.mPdu.mSvSync.ToString();
            }
            // ShowDialog blocks until the popup closes. The choices below are then tested in
            // order, and only the first one reported as true copies values into its panel.
            sVDataPopup.ShowDialog();

            if (sVDataPopup.useForComparison())
            {
                // Identity values come from the popup's text boxes as they stand after it closes,
                // not straight from the packet, and this path also applies when no packet had been
                // captured.
                this.textBoxMuMac.Text = sVDataPopup.Controls["txtMac"].Text;
                this.textBoxMuSvId.Text = sVDataPopup.Controls["txtSvId"].Text;
                // Sync text is mapped as "0" to "No Sync" and "1" to "Local". Any other text, such
                // as "2", is copied unchanged.
                if (sVDataPopup.Controls["txtSync"].Text.Equals("0"))
                {
                    this.textBoxMuSync.Text = "No Sync";
                }
                else if (sVDataPopup.Controls["txtSync"].Text.Equals("1"))
                {
                    this.textBoxMuSync.Text = "Local";
                }
                else
                {
                    this.textBoxMuSync.Text = sVDataPopup.Controls["txtSync"].Text;
                }
                // RMS and frequency values are copied from the live labels and then passed through
                // padDigits. Phase values are copied without it. calculateTolerances runs only
                // after every box in this panel has been filled.
                this.textBoxMeasV1.Text  = this.lblRmsV1.Text;    padDigits( textBoxMeasV1 ); 
                this.textBoxMeasV2.Text  = this.lblRmsV2.Text;    padDigits( textBoxMeasV2 );
                this.textBoxMeasV3.Text  = this.lblRmsV3.Text;    padDigits( textBoxMeasV3 );
                this.textBoxMeasV4.Text  = this.lblRmsV4.Text;    padDigits( textBoxMeasV4 );
                this.textBoxMeasI1.Text  = this.lblRmsC1.Text;    padDigits( textBoxMeasI1 );
                this.textBoxMeasI2.Text  = this.lblRmsC2.Text;    padDigits( textBoxMeasI2 );
                this.textBoxMeasI3.Text  = this.lblRmsC3.Text;    padDigits( textBoxMeasI3 );
                this.textBoxMeasI4.Text  = this.lblRmsC4.Text;    padDigits( textBoxMeasI4 );
                this.textBoxPhaseMeasV1.Text = this.lblPhaseV1.Text;
                this.textBoxPhaseMeasV2.Text = this.lblPhaseV2.Text;
                this.textBoxPhaseMeasV3.Text = this.lblPhaseV3.Text;
                this.textBoxPhaseMeasV4.Text = this.lblPhaseV4.Text;
                this.textBoxPhaseMeasI1.Text = this.lblPhaseC1.Text;
                this.textBoxPhaseMeasI2.Text = this.lblPhaseC2.Text;
                this.textBoxPhaseMeasI3.Text = this.lblPhaseC3.Text;
                this.textBoxPhaseMeasI4.Text = this.lblPhaseC4.Text;
                this.textBoxFreqMeasV1.Text = this.lblFreqV1.Text;    padDigits( textBoxFreqMeasV1 ); 
                this.textBoxFreqMeasV2.Text = this.lblFreqV2.Text;    padDigits( textBoxFreqMeasV2 );
                this.textBoxFreqMeasV3.Text = this.lblFreqV3.Text;    padDigits( textBoxFreqMeasV3 );
                this.textBoxFreqMeasV4.Text = this.lblFreqV4.Text;    padDigits( textBoxFreqMeasV4 );
                this.textBoxFreqMeasI1.Text = this.lblFreqC1.Text;    padDigits( textBoxFreqMeasI1 );
                this.textBoxFreqMeasI2.Text = this.lblFreqC2.Text;    padDigits( textBoxFreqMeasI2 );
                this.textBoxFreqMeasI3.Text = this.lblFreqC3.Text;    padDigits( textBoxFreqMeasI3 );
                this.textBoxFreqMeasI4.Text = this.lblFreqC4.Text;    padDigits( textBoxFreqMeasI4);
                this.calculateTolerances();
            }
            else if (sVDataPopup.useForI1ToI3Comparison())
            {
                // Stream 1 panel: MAC, svID and sync go into the Stream1 boxes, and the current
                // labels C1 to C3 fill I1 to I3 before calculateI6Tolerances runs.
                this.textBoxMuMacStream1.Text = sVDataPopup.Controls["txtMac"].Text;
                this.textBoxMuSvIdStream1.Text = sVDataPopup.Controls["txtSvId"].Text;
                if (sVDataPopup.Controls["txtSync"].Text.Equals("0"))
                {
                    this.textBoxMuSyncStream1.Text = "No Sync";
                }
                else if (sVDataPopup.Controls["txtSync"].Text.Equals("1"))
                {
                    this.textBoxMuSyncStream1.Text = "Local";
                }
                else
                {
                    this.textBoxMuSyncStream1.Text = sVDataPopup.Controls["txtSync"].Text;
                }
                this.textBoxI6MeasI1.Text = this.lblRmsC1.Text;    padDigits( textBoxI6MeasI1 );
                this.textBoxI6MeasI2.Text = this.lblRmsC2.Text;    padDigits( textBoxI6MeasI2 );
                this.textBoxI6MeasI3.Text = this.lblRmsC3.Text;    padDigits( textBoxI6MeasI3 );
                this.textBoxI6PhaseMeasI1.Text = this.lblPhaseC1.Text;
                this.textBoxI6PhaseMeasI2.Text = this.lblPhaseC2.Text;
                this.textBoxI6PhaseMeasI3.Text = this.lblPhaseC3.Text;
                this.textBoxI6FreqMeasI1.Text = this.lblFreqC1.Text;    padDigits( textBoxI6FreqMeasI1 );
                this.textBoxI6FreqMeasI2.Text = this.lblFreqC2.Text;    padDigits( textBoxI6FreqMeasI2 );
                this.textBoxI6FreqMeasI3.Text = this.lblFreqC3.Text;    padDigits( textBoxI6FreqMeasI3 );
                this.calculateI6Tolerances();
            }
            else if (sVDataPopup.useForI4ToI6Comparison())
            {
                // Stream 2 panel: the same labels C1 to C3 fill I4 to I6, so each half of this
                // panel holds whatever those labels showed when the popup was used for that half.
                this.textBoxMuMacStream2.Text = sVDataPopup.Controls["txtMac"].Text;
                this.textBoxMuSvIdStream2.Text = sVDataPopup.Controls["txtSvId"].Text;
                if (sVDataPopup.Controls["txtSync"].Text.Equals("0"))
                {
                    this.textBoxMuSyncStream2.Text = "No Sync";
                }
                else if (sVDataPopup.Controls["txtSync"].Text.Equals("1"))
                {
                    this.textBoxMuSyncStream2.Text = "Local";
                }
                else
                {
                    this.textBoxMuSyncStream2.Text = sVDataPopup.Controls["txtSync"].Text;
                }
                // calculateI6Tolerances runs after either half is filled, so it can run while the
                // other half still holds older values or has not been filled yet.
                this.textBoxI6MeasI4.Text = this.lblRmsC1.Text;    padDigits( textBoxI6MeasI4 );
                this.textBoxI6MeasI5.Text = this.lblRmsC2.Text;    padDigits( textBoxI6MeasI5 );
                this.textBoxI6MeasI6.Text = this.lblRmsC3.Text;    padDigits( textBoxI6MeasI6 );
                this.textBoxI6PhaseMeasI4.Text = this.lblPhaseC1.Text;
                this.textBoxI6PhaseMeasI5.Text = this.lblPhaseC2.Text;
                this.textBoxI6PhaseMeasI6.Text = this.lblPhaseC3.Text;
                this.textBoxI6FreqMeasI4.Text = this.lblFreqC1.Text;    padDigits( textBoxI6FreqMeasI4 );
                this.textBoxI6FreqMeasI5.Text = this.lblFreqC2.Text;    padDigits( textBoxI6FreqMeasI5 );
                this.textBoxI6FreqMeasI6.Text = this.lblFreqC3.Text;    padDigits( textBoxI6FreqMeasI6 );
                this.calculateI6Tolerances();
            }
            else if (sVDataPopup.useFor410Comparison())
            {
                // Mirrors the first comparison path, with the same sync mapping and the same
                // padDigits use, but writes into the 410 boxes and finishes with
                // calculate410Tolerances.
                this.textBox410MuMac.Text = sVDataPopup.Controls["txtMac"].Text;
                this.textBox410MuSvId.Text = sVDataPopup.Controls["txtSvId"].Text;
                if (sVDataPopup.Controls["txtSync"].Text.Equals("0"))
                {
                    this.textBox410MuSync.Text = "No Sync";
                }
                else if (sVDataPopup.Controls["txtSync"].Text.Equals("1"))
                {
                    this.textBox410MuSync.Text = "Local";
                }
                else
                {
                    this.textBox410MuSync.Text = sVDataPopup.Controls["txtSync"].Text;
                }
                this.textBox410MeasV1.Text  = this.lblRmsV1.Text;    padDigits( textBox410MeasV1 ); 
                this.textBox410MeasV2.Text  = this.lblRmsV2.Text;    padDigits( textBox410MeasV2 );
                this.textBox410MeasV3.Text  = this.lblRmsV3.Text;    padDigits( textBox410MeasV3 );
                this.textBox410MeasV4.Text  = this.lblRmsV4.Text;    padDigits( textBox410MeasV4 );
                this.textBox410MeasI1.Text  = this.lblRmsC1.Text;    padDigits( textBox410MeasI1 );
                this.textBox410MeasI2.Text  = this.lblRmsC2.Text;    padDigits( textBox410MeasI2 );
                this.textBox410MeasI3.Text  = this.lblRmsC3.Text;    padDigits( textBox410MeasI3 );
                this.textBox410MeasI4.Text  = this.lblRmsC4.Text;    padDigits( textBox410MeasI4 );
                this.textBox410PhaseMeasV1.Text = this.lblPhaseV1.Text;
                this.textBox410PhaseMeasV2.Text = this.lblPhaseV2.Text;
                this.textBox410PhaseMeasV3.Text = this.lblPhaseV3.Text;
                this.textBox410PhaseMeasV4.Text = this.lblPhaseV4.Text;
                this.textBox410PhaseMeasI1.Text = this.lblPhaseC1.Text;
                this.textBox410PhaseMeasI2.Text = this.lblPhaseC2.Text;
                this.textBox410PhaseMeasI3.Text = this.lblPhaseC3.Text;
                this.textBox410PhaseMeasI4.Text = this.lblPhaseC4.Text;
                this.textBox410FreqMeasV1.Text = this.lblFreqV1.Text;    padDigits( textBox410FreqMeasV1 ); 
                this.textBox410FreqMeasV2.Text = this.lblFreqV2.Text;    padDigits( textBox410FreqMeasV2 );
                this.textBox410FreqMeasV3.Text = this.lblFreqV3.Text;    padDigits( textBox410FreqMeasV3 );
                this.textBox410FreqMeasV4.Text = this.lblFreqV4.Text;    padDigits( textBox410FreqMeasV4 );
                this.textBox410FreqMeasI1.Text = this.lblFreqC1.Text;    padDigits( textBox410FreqMeasI1 );
                this.textBox410FreqMeasI2.Text = this.lblFreqC2.Text;    padDigits( textBox410FreqMeasI2 );
                this.textBox410FreqMeasI3.Text = this.lblFreqC3.Text;    padDigits( textBox410FreqMeasI3 );
                this.textBox410FreqMeasI4.Text = this.lblFreqC4.Text;    padDigits( textBox410FreqMeasI4 );
                this.calculate410Tolerances();
            }
        }
    }
}
