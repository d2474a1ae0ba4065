/*
 * Checks IntParameterCollection's lookups: filling it by name through collection initializers,
 * looking up entries by name and by value, and searching for the nearest value.
 */
using System;
using Xunit;

namespace Privoza.TEKNOsim.Common.Tests
{
    public class IntParameterCollectionTests
    {
        [Fact]
        public void AddKeepsTheFirstValueOfANameAndLooksUpByName()
        {
            // The second Width is dropped, so the collection keeps a single entry with value 10,
            // and a name never added gives null.
            IntParameterCollection collection = new IntParameterCollection { { "Width", 10 }, { "Width", 20 } };

            Assert.Single(collection);
            Assert.Equal(10, collection["Width"].Value);
            Assert.Null(collection["Height"]);
        }

        [Fact]
        public void FindIndexByValueGivesTheIndexOrMinusOne()
        {
            IntParameterCollection collection = new IntParameterCollection { { "A", 10 }, { "B", 20 } };

            Assert.Equal(1, collection.FindIndexByValue(20));
            Assert.Equal(-1, collection.FindIndexByValue(15));
        }

        [Fact]
        public void FindClosestGivesTheNearestAndTheEarlierOnATie()
        {
            IntParameterCollection collection = new IntParameterCollection { { "A", 20 }, { "B", 10 }, { "C", 40 } };

            Assert.Equal(40, collection.FindClosest(33));
            // 15 is 5 away from both 20 and 10, and 20 comes first in the list, so it wins; an
            // empty collection throws instead.
            Assert.Equal(20, collection.FindClosest(15));
            Assert.Throws<InvalidOperationException>(() => new IntParameterCollection().FindClosest(1));
        }
    }
}
