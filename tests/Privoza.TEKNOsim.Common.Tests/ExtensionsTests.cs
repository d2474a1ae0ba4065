/*
 * Checks the text and number extensions against the running thread's culture, which each test
 * first sets through Language.
 */
using Xunit;

namespace Privoza.TEKNOsim.Common.Tests
{
    public class ExtensionsTests
    {
        [Fact]
        public void ToDoubleReadsTheCurrentCultureAndGivesZeroForNoNumber()
        {
            Language.SetCulture("sv-SE");

            Assert.Equal("7,5", 7.5.ToString());
            Assert.Equal(7.5, 7.5.ToString().ToDouble());
            Assert.Equal(0, "seven".ToDouble());
        }

        [Fact]
        public void FormatDateShowsTheDayOfA365DayYearInTheCurrentCulture()
        {
            Language.SetCulture("en-US");
            Assert.Equal("January 1", 1.0.FormatDate());
            // 60.9 is floored to 60, and 1 January plus 59 days in a 365-day year lands on 1
            // March.
            Assert.Equal("March 1", 60.9.FormatDate());

            Language.SetCulture("sv-SE");
            Assert.Equal("1 januari", 1.0.FormatDate());
        }
    }
}
