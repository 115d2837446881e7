/*
 * Holds a changeable pair of a Groups value and a block number, both set by the constructor and
 * exposed through plain get/set properties with no checks.
 */
using nsBelraTra.Devices;

namespace nsBelraTra
{
    public class clsGroupBlockItem
    {

            private Groups _Group;
            /// <summary>
            /// Any int is accepted, including zero and negative values.
            /// </summary>
            private int _Block;

            public clsGroupBlockItem(Groups Group, int Block)
            {
                this._Group = Group;
                this._Block = Block;
            }

            public Groups Group
            {
                get
                {
                    return _Group;
                }
                set
                {
                    _Group = value;
                }
            }

            public int Block
            {
                get
                {
                    return _Block;
                }
                set
                {
                    _Block = value;
                }
            }




    }
}
