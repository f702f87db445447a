namespace SVAnalyzer
{
    /// <summary>
    /// SMRT-1588 clock source: shows the time source the test set synchronises its sampled values
    /// to, read with qclk;, and changes it with clk&lt;name&gt;;.
    /// </summary>
    public class ClockSourcePopup : TestSetSettingPopup
    {
        public ClockSourcePopup(string ip) : base(ip, "Clock Source", "qclk;", "CLK", "clk", "")
        {
            comboSetting.Items.AddRange(new object[] { "INTERNAL", "PTP", "GPS", "IRIG-B" });
        }
    }
}
