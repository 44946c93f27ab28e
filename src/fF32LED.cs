namespace ModularSystem
{
    public class fF32LED : fModTemplate
    {
        public fF32LED(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "F32LED";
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
