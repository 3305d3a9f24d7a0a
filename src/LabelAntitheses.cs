/*
 * Holds a mutable pairing of an integer Id with an OldElementLabelOption, starting as Id 0 and
 * tpnNull until set.
 */
namespace VELLAVO.Class
{
    public class LabelAntitheses
    {
        private int id = 0;
        private OldElementLabelOption option = OldElementLabelOption.tpnNull;

        public OldElementLabelOption Option
        {
            get { return option; }
            set { option = value; }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}
