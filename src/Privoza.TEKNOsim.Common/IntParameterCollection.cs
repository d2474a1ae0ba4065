/*
 * Holds named integer settings in a list and finds them by name, by exact value or by the nearest
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Privoza.TEKNOsim.Common
{
    public class IntParameterCollection : List<IntParameter>
    {

        public IntParameterCollection() : base()
        { }

        public IntParameterCollection(IEnumerable<IntParameter> col) : base(col)
        { }


        public void Add(string name, int value)
        {
            // Names stay unique, because adding a name that already exists is ignored and the old
            // value is kept.
            if (this[name] == null)
                this.Add(new IntParameter(name, value));
        }

        public IntParameter this[string name]
        {
            get { return this.FirstOrDefault(a => a.Name == name); }
        }

        public int FindIndexByValue(int value)
        {
            // Returns -1 when no setting has this value.
            return this.FindIndex(a => a.Value == value );
        }

        public int FindClosest(int value)
        {
            // The stable sort keeps list order on ties, so values 10 and 20 searched with 15 give
            // 10; an empty collection makes First throw.
            return (from i in (from a in this select new { diff = Math.Abs(a.Value - value), val=a.Value } )
             orderby i.diff select i.val).First();
            
        }

    }
}
