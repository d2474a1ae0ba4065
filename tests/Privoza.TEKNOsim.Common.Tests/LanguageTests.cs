/*
 * Checks the static Language switcher: SetCulture changes both thread cultures and notifies
 * listeners, and the name, texts and culture table follow the chosen culture. It also checks that
 * LanguageItemCollection lists the table's cultures.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Xunit;

// Language is static and sets the running thread's cultures, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Privoza.TEKNOsim.Common.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void SetCultureSetsBothThreadCulturesAndRaisesCultureAndCurrent()
        {
            List<string> raised = new List<string>();
            PropertyChangedEventHandler handler = (sender, e) => raised.Add(e.PropertyName);
            // Language.Instance is shared by every test, so the handler is removed right after the
            // one call it watches.
            Language.Instance.PropertyChanged += handler;
            Language.SetCulture("sv-SE");
            Language.Instance.PropertyChanged -= handler;

            Assert.Equal("sv-SE", Thread.CurrentThread.CurrentCulture.Name);
            Assert.Equal("sv-SE", Thread.CurrentThread.CurrentUICulture.Name);
            // Culture is raised before Current, and no other property name is raised.
            Assert.Equal(new[] { "Culture", "Current" }, raised);
        }

        [Fact]
        public void NameAndContainsFollowTheCultureTable()
        {
            Language.SetCulture("sv-SE");
            Assert.Equal("Swedish", Language.Instance.Name);
            Language.SetCulture("de-DE");
            // A culture outside the table, such as de-DE, is reported as Global, the same name
            // that en-US carries.
            Assert.Equal("Global", Language.Instance.Name);
            Language.SetCulture("sv-SE");
            // Building another Language must leave the shared Instance on the culture already set.
            new Language();
            Assert.Equal("sv-SE", Language.Instance.Culture);
            Assert.Equal("Swedish", Language.Instance.Name);

            Assert.True(Language.Contains("en-US"));
            Assert.False(Language.Contains("de-DE"));
        }

        [Theory]
        [InlineData("en-US", "Not a valid number.\nEnter a number from {0} to {1}.")]
        [InlineData("sv-SE", "Inte ett giltigt tal.\nAnge ett tal från {0} till {1}.")]
        public void TextsFollowTheCultureWithRealLineBreaks(string culture, string text)
        {
            Language.SetCulture(culture);

            // The expected texts hold real line breaks, not an escaped backslash-n, and keep their
            // {0} and {1} slots for the limits.
            Assert.Equal(text, Language.Instance["InvalidDouble"]);
        }

        [Fact]
        public void AnUnknownKeyGivesTheMarker()
        {
            Assert.Equal("<Language>", Language.Instance["NoSuchText"]);
        }

        [Fact]
        public void LanguageItemCollectionHoldsOneItemPerCulture()
        {
            LanguageItemCollection items = new LanguageItemCollection();

            Assert.Equal(new[] { "Global en-US", "Swedish sv-SE" }, items.Select(a => a.Name + " " + a.Culture));
        }
    }
}
