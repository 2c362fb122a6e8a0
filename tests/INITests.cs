/*
 * Checks INI writing, reading and deleting against the exact file text of a temp file.
 */
using System.IO;
using Xunit;
using 地狱之旅;

public class INITests
{
    string path = Path.GetTempFileName();

    [Fact]
    public void WriteAndRead()
    {
        File.WriteAllText(path, "; c\r\n[A]\r\nK = 1\r\n[B]\r\n K = 23 ");
        INI.WriteIni(path, "a", "k", "3");
        INI.WriteIni(path, "A", "J", "4");
        INI.WriteIni(path, "C", "K", "5");
        // Section and key matching ignores case, replaced lines take the call's key case, and
        // added lines end with \n.
        Assert.Equal("; c\r\n[A]\r\nk=3\nJ=4\n[B]\r\n K = 23 \n[C]\nK=5\n", File.ReadAllText(path));
        Assert.Equal("", INI.ReadIni(path, "C", "X"));
        Assert.Equal("d", INI.ReadIni(path, "D", "K", "d"));
        // Size 2 leaves room for only one character of the trimmed value.
        Assert.Equal("2", INI.ReadIni(path, "b", "k", "", new System.Text.StringBuilder(9), 2));
    }

    [Fact]
    public void Delete()
    {
        File.WriteAllText(path, "[A]\nK=1\nJ=2\n[B]\nK=3\n[C]\nK=4\n");
        INI.DelIni(path, "A", "K");
        INI.DelIni(path, "B");
        Assert.Equal("[A]\nJ=2\n[C]\nK=4\n", File.ReadAllText(path));
    }
}
