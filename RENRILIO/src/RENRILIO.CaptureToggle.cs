/*
 * Starts and stops network capture from one toggle handler. Starting can put the test set into
 * VLAN-aware test mode first. It then locks the editing controls, rebuilds three background
 * workers and sets the shared GBLCAPTUREFLAG before calling runCapture. Stopping clears that flag
 * and unlocks the controls. A UDP worker waits for one datagram on port 8002 and warns the user
 * once when bFoundVLAN is false; its loop ends when capture stops or the warning has been given.
 * Progress from the service worker reaches Populate on the UI thread.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Net.NetworkInformation;


namespace RENRILIO
{
    public partial class RENRILIO : System.Windows.Forms.Form
    {
        private void CaptureFromNetwork(object sender, System.EventArgs e)
        {
            UpdateStatusStrip(null);
            EndEditIfEditing();

            bool bRC;

            // GBLCAPTUREFLAG alone decides the direction: false means this click starts a capture,
            // true means it stops one.
            if (!GBLCAPTUREFLAG) // We are going to start a capture
            {
                bRC = true;
                // With the bypass flag set (toggled by Ctrl+Alt+F6), the test-set exchange is
                // skipped and bRC stays true, so capture starts without the instrument.
                if (!m_bBypassTestSetConnection)
                {
                    ConnectToMPRT();
                    SendVLANAwareToTestSet();
                    // Only the test-mode result decides bRC; the VLAN-aware send is not checked.
                    // The connection is closed again before capture starts.
                    bRC = SendTestModeToTestSet();

                    DisconnectMPRT();
                }

                if (!bRC)
                {
                    MessageBox.Show(TESTSET_NO_CAPTURE, "Exiting Capture...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Session, tab and mapping controls stay disabled for the whole capture and
                    // are re-enabled only in the stop branch.
                    CaptureButton.BackColor = Color.LightGreen;
                    this.Cursor = Cursors.AppStarting;
                    MenuStrip.Enabled = false;
                    newSessionToolStripButton.Enabled = false;
                    openSessionToolStripButton.Enabled = false;
                    saveSessionToolStripButton.Enabled = false;
                    SCLButton.Enabled = false;
                    DownloadButton.Enabled = false;
                    CopyToMyGOOSEButton.Enabled = false;
                    deleteTabToolStripMenuItem.Enabled = false;
                    MergeButton.Enabled = false;

                    FindNetworkDevice.findNetworkDevices();

                    // Each start disposes the previous worker and builds a fresh one, so each
                    // handler is attached once per worker instead of piling up across captures.
                    if (captureBWorker != null)
                        captureBWorker.Dispose();
                    captureBWorker = new System.ComponentModel.BackgroundWorker();
                    captureBWorker.WorkerReportsProgress = true;
                    captureBWorker.WorkerSupportsCancellation = true;
                    captureBWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.captureBWorker_DoWork);
                    captureBWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.captureBWorker_ProgressChanged);

                    SetUpCapServBW(ref capServBW);

                    if (capUDPVlanBW != null)
                        capUDPVlanBW.Dispose();
                    capUDPVlanBW = new System.ComponentModel.BackgroundWorker();
                    capUDPVlanBW.WorkerSupportsCancellation = true;
                    capUDPVlanBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.capUDPVlanBW_DoWork);

                    // The flag must be true before runCapture, because the UDP worker loops only
                    // while it is set. bFoundVLAN starts true, so a datagram that arrives while it
                    // stays true raises no warning.
                    GBLCAPTUREFLAG = true;
                    bFoundVLAN = true;

                    runCapture();
                }
            }
            else // Capture stop because "GBLCAPTUREFLAG" is True!
            {
                // Clearing the flag is what ends the UDP worker; its polling loop exits within
                // about 100 ms.
                GBLCAPTUREFLAG = false;
                CaptureButton.BackColor = System.Drawing.SystemColors.Control;
                MenuStrip.Enabled = true;
                newSessionToolStripButton.Enabled = true;
                openSessionToolStripButton.Enabled = true;
                saveSessionToolStripButton.Enabled = true;
                SCLButton.Enabled = true;
                // Download is re-enabled only when the MyGOOSE tab is selected, the same rule
                // TabSelectionChanged applies.
                DownloadButton.Enabled = (RENRILIOTabControl.SelectedTab.Name == MYGOOSETabName);
                MergeButton.Enabled = true;
                deleteTabToolStripMenuItem.Enabled = true;
                CopyToMyGOOSEButton.Enabled = true;
                this.Cursor = Cursors.Arrow;
                ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Because bw is passed by ref, the caller's field (capServBW) is replaced by the new
        /// worker after the old one is disposed.
        /// </summary>
        private void SetUpCapServBW(ref System.ComponentModel.BackgroundWorker bw)
        {
            if (bw != null)
                bw.Dispose();
            bw = new System.ComponentModel.BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.capServBW_DoWork);
            bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.capServBW_ProgressChanged);
        }
        // This thread checks for incoming datagrams saying that there are VLANS being recieved.
        // Basically it verifies that the capture that is taking place is VLAN aware. Means the NIC driver is not stripping the VLANs from the packets.
        private void capUDPVlanBW_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Listens on port 8002 on every local address. An exception from the bind ends DoWork
            // before any receive is posted.
            System.Net.IPEndPoint pEndpoint = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 8002);
            System.Net.Sockets.UdpClient udpClient = new System.Net.Sockets.UdpClient(pEndpoint);
            UdpState state = new UdpState();
            state.m_Ipep = pEndpoint;
            state.m_UdpClient = udpClient;

            // Only one receive is posted, and ReceiveCallback does not post another, so only the
            // first datagram is examined.
            udpClient.BeginReceive(new AsyncCallback(ReceiveCallback), state);
            while (GBLCAPTUREFLAG && !bNotifiedUserOnceVLANMissing)
            {
                System.Threading.Thread.Sleep(100);
            }

            try
            {
                // Closing the client also ends a receive that is still pending; its callback then
                // fails in EndReceive and only logs the exception.
                udpClient.Close();
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
            Console.WriteLine("Ending UDP VLAN check.");
        }
        /// <summary>
        /// Static, so the flags it reads and writes (bFoundVLAN, bNotifiedUserOnceVLANMissing) are
        /// static fields. It runs on a thread-pool thread, not the UI thread.
        /// </summary>
        public static void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                System.Net.Sockets.UdpClient udpClient = ((UdpState)(ar.AsyncState)).m_UdpClient;
                System.Net.IPEndPoint ep = ((UdpState)(ar.AsyncState)).m_Ipep;

                Byte[] receiveBytes = udpClient.EndReceive(ar, ref ep);

                string receiveString = Encoding.ASCII.GetString(receiveBytes);

                Console.WriteLine("VLAN UDP Received: {0}", receiveString);
                if (!bFoundVLAN)
                {
                    if (receiveString != null)
                    {
                        // Notify NIC driver issue to user.
                        MessageBox.Show("Test Set is receiving GOOSE message with VLAN info, but the PC is not.  Please update your PC's network card drivers to include VLAN info.", "Network Device Driver has stripped VLAN Info.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // MessageBox.Show blocks until dismissed, so the worker loop ends only
                        // after the user has closed the warning.
                        bNotifiedUserOnceVLANMissing = true;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private void capServBW_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressChanged is raised on the thread that started the worker, so Populate can
            // touch the grid. UserState must be a CapServInfo carrying the GOOSE and its target
            // grid.
            Populate(((CapServInfo)e.UserState).M_GOOSE, ((CapServInfo)e.UserState).M_DGV);
        }
    }
}
