/*
 * The layouts of PromptControl: which of its prompt, colon, value and units labels show.
 */
namespace Privoza.TEKNOsim.Common.UI
{
    public enum EnumPromptType
    {
        Prompt,
        PromptUnit,
        PromptValue,
        PromptUnitValue
    }
}
