namespace ModularSystem
{
    /// <summary>
    /// The empty slot: offline mode before a module kind is chosen, and the default of
    /// MainF.GetModule where no module answers.
    /// </summary>
    public class fNoModule : fModTemplate
    {
        public fNoModule(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "Empty";
            lName.Text = ModulName;
        }
    }
}
