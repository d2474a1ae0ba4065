/*
 * One selectable language of a LanguageItemCollection: its display name and its culture code,
 * together with the collection that made it.
 */
namespace Privoza.TEKNOsim.Common
{
    public class LanguageItem
    {
        private LanguageItemCollection _Collection;

        public LanguageItem(LanguageItemCollection collection)
        {
            this._Collection = collection;
        }

        public string Name { get; set; }

        public string Culture { get; set; }

    }
}
