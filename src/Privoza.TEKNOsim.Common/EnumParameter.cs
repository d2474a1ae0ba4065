/*
 * Names a setting of any enumeration type through Parameter<Enum>.
 */
using System;

namespace Privoza.TEKNOsim.Common
{
    public class EnumParameter : Parameter<Enum>
    {
        public EnumParameter(string name, Enum val)
            : base(name, val)
        {
        }

    }

}
