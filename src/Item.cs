/*
 * Holds nine independent integers per row, each exposed as a read-write property over its own
 * private field. MainPage fills one Item per row with Property k set to the row index times k, and
 * hands the list to a grid. The setters store the value as given, with no range check, and raise
 * no change event, so a grid bound to an Item will not see a later change to it.
 */
namespace ScrollProblemTest
{
    /// <summary>
    /// A plain data row with no constructor logic, so a new Item starts with all nine values at
    /// zero until its setters are called.
    /// </summary>
    public class Item
    {
        /// <summary>
        /// Each backing field is read and written by exactly one property of the matching number
        /// and by nothing else in the class.
        /// </summary>
        private int _Property1;

        private int _Property2;

        private int _Property3;

        private int _Property4;

        private int _Property5;

        private int _Property6;

        private int _Property7;

        private int _Property8;

        private int _Property9;

        public int Property1
        {
            get
            {
                return this._Property1;
            }
            set
            {
                this._Property1 = value;
            }
        }

        public int Property2
        {
            get
            {
                return this._Property2;
            }
            set
            {
                this._Property2 = value;
            }
        }

        public int Property3
        {
            get
            {
                return this._Property3;
            }
            set
            {
                this._Property3 = value;
            }
        }

        public int Property4
        {
            get
            {
                return this._Property4;
            }
            set
            {
                this._Property4 = value;
            }
        }

        public int Property5
        {
            get
            {
                return this._Property5;
            }
            set
            {
                this._Property5 = value;
            }
        }

        public int Property6
        {
            get
            {
                return this._Property6;
            }
            set
            {
                this._Property6 = value;
            }
        }

        public int Property7
        {
            get
            {
                return this._Property7;
            }
            set
            {
                this._Property7 = value;
            }
        }

        public int Property8
        {
            get
            {
                return this._Property8;
            }
            set
            {
                this._Property8 = value;
            }
        }

        public int Property9
        {
            get
            {
                return this._Property9;
            }
            set
            {
                this._Property9 = value;
            }
        }
    }
}
