/*
 * Declares one form class per module kind that has no page of its own. Each constructor passes its
 * four arguments unchanged to fModTemplate, sets ModulName to the kind's name and copies that name
 * into the lName label, so these pages differ from the template only in the name they show.
 */
namespace ModularSystem
{
    // Module kinds without a page of their own: the template, named after their kind.

    public class fE16DI : fModTemplate
    {
        /// <summary>
        /// Slot number and the HW, SW and BA values go straight to the template. The name is
        /// assigned after the base constructor has run, so whatever the template puts in ModulName
        /// or lName is replaced here.
        /// </summary>
        public fE16DI(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "E16DI";
            lName.Text = ModulName;
        }
    }

    public class fE8R : fModTemplate
    {
        public fE8R(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            // ConnectTests.SampleTabs expects the eleventh tab of the sample map to read "11:
            // E8R", the same text assigned just above, while the saved configuration writes this
            // kind in lower case as "e8r".
            ModulName = "E8R";
            lName.Text = ModulName;
        }
    }

    public class fE8XI4UO : fModTemplate
    {
        public fE8XI4UO(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "E8XI4UO";
            lName.Text = ModulName;
        }
    }

    public class fE8OCPWM : fModTemplate
    {
        public fE8OCPWM(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "E8OCPWM";
            lName.Text = ModulName;
        }
    }

    public class fE16OCPWM : fModTemplate
    {
        public fE16OCPWM(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "E16OCPWM";
            lName.Text = ModulName;
        }
    }

    public class fE8UO : fModTemplate
    {
        public fE8UO(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "E8UO";
            lName.Text = ModulName;
        }
    }

    public class fE8OCP : fModTemplate
    {
        public fE8OCP(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "E8OCP";
            lName.Text = ModulName;
        }
    }

    public class fE8TR : fModTemplate
    {
        public fE8TR(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "E8TR";
            lName.Text = ModulName;
        }
    }

    public class fE8DI4R : fModTemplate
    {
        public fE8DI4R(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "E8DI4R";
            lName.Text = ModulName;
        }
    }

    public class fE4R : fModTemplate
    {
        public fE4R(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            ModulName = "E4R";
            lName.Text = ModulName;
        }
    }
}
