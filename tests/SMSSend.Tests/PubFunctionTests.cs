using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SMSSend.PubLibrary;
using Xunit;

public class PubFunctionTests
{
    [Fact]
    public void ArrayTextDropsOnlyWholeDuplicates()
    {
        Assert.Equal("10,1,2", PubFunction.GetArrayText(new ArrayList { "10", "1", "10", "2", "1" }));
    }

    [Fact]
    public void ConcurrentErrorLogWritesKeepEveryEntry()
    {
        string fileName = Application.StartupPath + @"\Log\" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
        File.Delete(fileName);
        var threads = Enumerable.Range(0, 4).Select(i => new Thread(() => { for (int j = 0; j < 100; j++) PubFunction.WirteLog("entry " + j); })).ToList();
        threads.ForEach(t => t.Start());
        threads.ForEach(t => t.Join());
        Assert.Equal(400, File.ReadAllLines(fileName).Count(line => line.StartsWith("entry ")));
    }
}
