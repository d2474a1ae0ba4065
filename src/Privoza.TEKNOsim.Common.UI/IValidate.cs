/*
 * Implemented by controls whose entry can be checked before it is used.
 */
namespace Privoza.TEKNOsim.Common.UI
{
    public interface IValidate
    {
        /// <summary>
        /// Empty when the control's entry is valid, else the message to show.
        /// </summary>
        string IsValid { get; }
    }
}
