namespace SVAnalyzer
{
    /// <summary>
    /// SMRT-1588 interface: shows which Ethernet port (copper or fiber) the test set publishes on,
    /// read with qif;, and changes it with if&lt;name&gt;;.
    /// </summary>
    public class InterfacePopup : TestSetSettingPopup
    {
        public InterfacePopup(string ip) : base(ip, "Interface", "qif;", "IF", "if", "")
        {
            comboSetting.Items.AddRange(new object[] { "COPPER", "FIBER" });
        }
    }
}
