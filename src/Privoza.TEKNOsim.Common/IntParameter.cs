/*
 * Names an integer setting by passing its name and value to Parameter<int>.
 */
namespace Privoza.TEKNOsim.Common
{
    public class IntParameter : Parameter<int>
    {
        public IntParameter(string name, int val)
            : base(name, val)
        {
        }

    }
}
