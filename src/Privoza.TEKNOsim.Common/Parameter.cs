/*
 * Base of the named settings: holds a setting's name and its value of type T.
 */
namespace Privoza.TEKNOsim.Common
{
    public class Parameter<T>
    {
        public Parameter(string name, T val)
        {
            this.Name = name;
            this.Value = val;
        }

        public string Name { get; set; }

        public T Value { get; set; }

    }
}
