using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

// Runs the built cfWPSEnabler.exe under mono, with the given adapters put in place by
// stubs/wireless-adapters.sh and HOME pointed at a fresh folder, where mono keeps
// HKEY_CURRENT_USER as one folder a key, each holding its values in values.xml.
public class WpsEnablerTests
{
    private static readonly string Root = FindRoot();

    [Theory]
    [InlineData(1, "PCI_ID=168C:0030")]
    [InlineData(3, "PRODUCT=bda/8179/0")]
    [InlineData(0, "PCI_ID=8086:4229")]
    [InlineData(0, "PCI_ID=10EC:8176")]
    [InlineData(1, "PCI_ID=8086:4229", "PCI_ID=168C:0030")]
    [InlineData(0, "PCI_ID=8086:4229", "wired:PCI_ID=168C:0030")]
    public void WritesEnableWpsForTheAdaptersVendor(int expected, params string[] adapters)
    {
        XElement value = Run(adapters).Elements("value").Single(v => (string)v.Attribute("name") == "EnableWPS");
        Assert.Equal("int", (string)value.Attribute("type"));
        Assert.Equal(expected.ToString(), value.Value);
    }

    [Theory]
    [InlineData]
    [InlineData("DRIVER=virtio_net")]
    public void LeavesTheKeyWithoutEnableWpsWhenNoAdapterHasAVendor(params string[] adapters)
    {
        Assert.Empty(Run(adapters).Elements("value"));
    }

    // Returns the <values> of the one key the program made, empty when it holds none.
    private static XElement Run(string[] adapters)
    {
        string home = Directory.CreateTempSubdirectory().FullName;
        ProcessStartInfo start = new ProcessStartInfo(Path.Combine(Root, "stubs", "wireless-adapters.sh"));
        foreach (string adapter in adapters)
        {
            start.ArgumentList.Add(adapter);
        }
        start.ArgumentList.Add("--");
        start.ArgumentList.Add("mono");
        start.ArgumentList.Add(Path.Combine(Root, "cfWPSEnabler", "bin", Configuration, "net48", "cfWPSEnabler.exe"));
        start.Environment["HOME"] = home;
        using (Process process = Process.Start(start))
        {
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }
        string registry = Path.Combine(home, ".mono", "registry", "CurrentUser");
        string key = Assert.Single(Directory.GetDirectories(registry, "*", SearchOption.AllDirectories),
            d => Directory.GetDirectories(d).Length == 0);
        string values = Path.Combine(key, "values.xml");
        XElement result = File.Exists(values) ? XElement.Load(values) : new XElement("values");
        Directory.Delete(home, true);
        return result;
    }

#if DEBUG
    private const string Configuration = "Debug";
#else
    private const string Configuration = "Release";
#endif

    private static string FindRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "cf.slnx")))
        {
            dir = Path.GetDirectoryName(dir);
        }
        return dir;
    }
}
