/*
 * Checks UiPlugInAdapter.TransferParameters on devices built in memory. Each non-page parameter is
 * copied from the master to each device in the collection, matched by number. The copy stops with
 * an ApplicationException at a number the target lacks.
 */
using System;
using EIBA.Interop.EtecDOM;
using PlugIn;
using Xunit;

// Shared by both parts' test projects: each builds it against its own UiPlugInAdapter.
public class TransferParametersTests
{
    /// <summary>
    /// Takes number-value pairs and adds each pair as a non-page parameter.
    /// </summary>
    static SimulatedDevice Device(params int[] numbersAndValues)
    {
        var device = new SimulatedDevice();
        for (int i = 0; i < numbersAndValues.Length; i += 2)
            device.AddParameter(numbersAndValues[i], false, numbersAndValues[i + 1]);
        return device;
    }

    [Fact]
    public void Copies_every_non_page_parameter_by_UniqueNumber_and_skips_non_devices()
    {
        var master = Device(0x010101, 272, 0x010102, 0x1234);
        master.AddParameter(0x200000, true, 7);
        var first = Device(0x010102, 0, 0x010101, 0);
        first.AddParameter(0x200000, true, 1);
        var second = Device(0x010101, 5, 0x010102, 5);

        // The string in the collection is passed over, and both devices are still updated.
        new UiPlugInAdapter().TransferParameters(master, new DeviceCollection(first, "not a device", second), null);

        foreach (var target in new[] { first, second })
        {
            Assert.Equal(272, target.FindParameter(0x010101).Value);
            Assert.Equal(0x1234, target.FindParameter(0x010102).Value);
        }
        // The page parameter keeps the target's own 1, not the master's 7.
        Assert.Equal(1, first.FindParameter(0x200000).Value);
    }

    [Fact]
    public void Stops_with_an_error_at_a_parameter_the_target_lacks()
    {
        var master = Device(0x010101, 272, 0x010102, 0x1234);
        var target = Device(0x010101, 0);

        Assert.Throws<ApplicationException>(() =>
            new UiPlugInAdapter().TransferParameters(master, new DeviceCollection(target), null));
        // The parameter copied before the failing one keeps its new value: nothing is undone.
        Assert.Equal(272, target.FindParameter(0x010101).Value);
    }
}
