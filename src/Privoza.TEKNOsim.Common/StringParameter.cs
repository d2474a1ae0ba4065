/*
 * Names a text setting by passing its name and value to Parameter<String>.
 */
using System;

namespace Privoza.TEKNOsim.Common
{
    public class StringParameter : Parameter<String>
    {
        public StringParameter(string name, string val)
            : base(name, val)
        {
        }

    }
}
