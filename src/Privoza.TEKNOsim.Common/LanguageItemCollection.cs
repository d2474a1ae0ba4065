/*
 * Fills itself with one LanguageItem per entry of Language.Cultures, handing each item this
 * collection, in the order the dictionary enumerates.
 */
using System.Linq;
using System.Collections.ObjectModel;

namespace Privoza.TEKNOsim.Common
{
    public class LanguageItemCollection : ObservableCollection<LanguageItem>
    {
        public LanguageItemCollection() 
            : base()
        {
            var list = from culture in Language.Cultures
                       select new LanguageItem(this) { Name = culture.Value, Culture = culture.Key };
            foreach (LanguageItem item in list)
            {
                Add(item);
            }
        }


    }
}
