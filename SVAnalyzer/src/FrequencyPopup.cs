namespace SVAnalyzer
{
    /// <summary>
    /// SMRT-1588 sample rate: shows the SV sample rate the test set publishes at (qsvr;) and the
    /// rates its firmware allows (qsvp;), and changes it with svr&lt;rate&gt;;.
    /// </summary>
    public class FrequencyPopup : TestSetSettingPopup
    {
        public FrequencyPopup(string ip) : base(ip, "Sample Rate", "qsvr;", "SVR", "svr", " samples per second")
        {
        }

        /// <summary>
        /// The allowed rates, as in the SV configuration download: the text before the first ';'
        /// of the qsvp; reply, comma separated (for example "4000,4800;").
        /// </summary>
        protected override bool ReadChoices(string ip, out string reply)
        {
            reply = TestSetLink.Query(ip, TestSetLink.TEST_SET_PORT, "qsvp;");
            int idx = reply.IndexOf(";");
            if (idx < 0 || reply.Contains("="))
            {
                return false;
            }

            comboSetting.Items.Clear();
            foreach (string rate in reply.Substring(0, idx).Split(','))
            {
                if (rate.Trim().Length > 0)
                    comboSetting.Items.Add(rate.Trim());
            }
            return true;
        }
    }
}
