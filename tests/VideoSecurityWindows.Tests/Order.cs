using Xunit.Abstractions;

[assembly: TestCollectionOrderer("VideoSecurityWindows.Tests.Order", "VideoSecurityWindows.Tests")]

namespace VideoSecurityWindows.Tests
{
    /// <summary>
    /// The start tests run last: the update job and closing the catalogue end the program with
    /// Application.Exit, after which Mono no longer closes windows while DoEvents pumps.
    /// </summary>
    public class Order : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName.Contains(nameof(StartTests)));
        }
    }
}
