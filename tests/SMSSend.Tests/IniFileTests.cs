using System.IO;
using SMSSend.PubLibrary;
using Xunit;

public class IniFileTests
{
    [Fact]
    public void MissingFileSectionOrKeyReadsEmpty()
    {
        string path = Path.GetTempFileName();
        File.Delete(path);
        Assert.Equal("", new IniFile(path).IniReadValue("DSA", "ComPort"));
        File.WriteAllText(path, "[DSA]\nComPort=3\n");
        IniFile ini = new IniFile(path);
        Assert.Equal("", ini.IniReadValue("COM", "ComPort"));
        Assert.Equal("", ini.IniReadValue("DSA", "BaudRate"));
        Assert.Equal("3", ini.IniReadValue("dsa", "COMPORT"));
    }

    [Fact]
    public void RewriteChangesOnlyThatLineAndAddsKeysAndSections()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "; comment\n[COM]\nComPort=1\nBaudRate=115200\n\n[DSA]\nComPort=1\n");
        IniFile ini = new IniFile(path);
        ini.IniWriteValue("dsa", "comport", "7");
        ini.IniWriteValue("COM", "CsCa", "card");
        ini.IniWriteValue("TEL", "Tel1", "0");
        Assert.Equal(new[] { "; comment", "[COM]", "ComPort=1", "BaudRate=115200", "CsCa=card", "", "[DSA]", "comport=7", "[TEL]", "Tel1=0" },
            File.ReadAllLines(path));
    }
}
