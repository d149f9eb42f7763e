using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Gateway.Tests.LastCollectionOrderer", "Gateway.Tests")]

namespace Gateway.Tests
{
    // Runs the EF model tests last: loading the large designer models leaves Mono's test host
    // unstable for the error-logging tests that would otherwise come after them.
    public class LastCollectionOrderer : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName.Contains("EfModelTests") ? 1 : 0).ThenBy(c => c.DisplayName);
        }
    }
}
