/*
 * Checks rules of cfmain's interop types that need no WPF, loading them from the built assemblies.
 * One theory uses reflection to check that each type's init method sizes every public string field
 * from its paired length field. A second test checks that sorting STATUS_INFO orders it by
 * ascending dwPriority.
 */
using System;
using System.Linq;
using System.Reflection;
using BT_CS;
using cfmain;
using DR_CS;
using NDS_CS;
using WI_CS;
using Xunit;

// cfmain's rules that need no WPF, loaded from the built cfmain assembly.
public class CfmainTests
{
    // Each string stX is sized from its length dwX before the native call that fills it: a null
    // or too short string becomes dwX + 1 NULs, a longer one is kept.
    [Theory]
    [InlineData(typeof(CFWRP_WI_DeviceInfo), "InitAllocData")]
    [InlineData(typeof(CFWRP_WI_AvailableList), "InitAllocData")]
    [InlineData(typeof(CFWRP_BT_LocalDeviceInfo), "InitAllocData")]
    [InlineData(typeof(CFWRP_BT_RemoteDeviceList), "InitAllocData")]
    [InlineData(typeof(CFWRP_DR_AdapterList), "InitAllocData")]
    [InlineData(typeof(CFWRP_DR_AdapterInfo), "InitAllocData")]
    [InlineData(typeof(CFWRP_DR_LineInfo), "InitAllocData")]
    [InlineData(typeof(CFWRP_DR_RouterApInfo), "InitAllocData")]
    [InlineData(typeof(CFWRP_DR_InternetInfo), "InitAllocData")]
    [InlineData(typeof(CFWRP_DB_Approach), "InitAllocData")]
    [InlineData(typeof(CFWRP_DB_Diagtbl), "InitAllocData")]
    [InlineData(typeof(CFWRP_NDS_PF), "InitPF")]
    [InlineData(typeof(CFWRP_NDS_PF_DEV), "InitPF_DEV")]
    public void InitSizesEachStringFromItsLength(Type type, string init)
    {
        MethodInfo method = type.GetMethod(init);
        // Every public string field is checked, and its length field is found by dropping the
        // two-letter prefix: stPFname pairs with dwPFname.
        foreach (FieldInfo st in type.GetFields().Where(f => f.FieldType == typeof(string)))
        {
            FieldInfo dw = type.GetField("dw" + st.Name.Substring(2));
            // With the length set to 3: null becomes 4 NULs, "ab" (length 2, shorter than 3) also
            // becomes 4 NULs, and "abcdef" (length 6) is kept as it is.
            foreach ((string before, string after) in new[] { (null, "\0\0\0\0"), ("ab", "\0\0\0\0"), ("abcdef", "abcdef") })
            {
                object item = Activator.CreateInstance(type);
                dw.SetValue(item, 3);
                st.SetValue(item, before);
                // The single int argument is the init method's type parameter, which the sizing
                // ignores.
                method.Invoke(item, new object[] { 0 });
                Assert.True(after == (string)st.GetValue(item), type.Name + "." + st.Name + " from " + (before ?? "null"));
            }
        }
    }

    [Fact]
    public void StatusInfoSortsByAscendingPriority()
    {
        STATUS_INFO[] devices = { new STATUS_INFO { dwPriority = 3 }, new STATUS_INFO { dwPriority = 1 }, new STATUS_INFO { dwPriority = 2 } };
        // With no comparer given, Array.Sort relies on STATUS_INFO's own comparison, so this test
        // checks that comparison orders 3, 1, 2 as 1, 2, 3.
        Array.Sort(devices);
        Assert.Equal(new[] { 1, 2, 3 }, devices.Select(d => d.dwPriority));
    }
}
