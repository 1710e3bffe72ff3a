using System.Collections;
using SMSSend.PubLibrary;
using Xunit;

public class PubFunctionTests
{
    [Fact]
    public void ArrayTextDropsOnlyWholeDuplicates()
    {
        Assert.Equal("10,1,2", PubFunction.GetArrayText(new ArrayList { "10", "1", "10", "2", "1" }));
    }
}
