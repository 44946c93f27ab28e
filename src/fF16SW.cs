namespace ModularSystem
{
    public class fF16SW : fModTemplate
    {
        public fF16SW(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "F16SW";
            lName.Text = ModulName;
        }

        public void extListCreate(bool read) { }
        public void RefreshLEDs() { }
        public ushort GetMapReg(int x) { return 0; }
        public string GetSWManual(byte mNum, string ch) { return ""; }
        public string GetPOTManual(byte mNum, string ch) { return ""; }
        public bool GetPotValue(byte mNum, string ch, out ushort pot) { pot = 0; return false; }
    }
}
