using System.Linq;
using PlugIn;
using Xunit;

/// <summary>Upload configuration through 002's Upload, as Edit > Upload the configuration runs it,
/// on the sample device.</summary>
public class Upload002Tests
{
    [Fact]
    public void Upload_reads_the_channels_from_EEPROM_removes_a_version_out_of_band_and_takes_the_read_scenarios()
    {
        var device = Harness.Sample();
        // One product record more: a shutter actuator with software version 0250, outside its
        // catalogue band 0100-0199.
        var records = device.GetPropertyElements(0x33, 0x17);
        records[0]++;
        foreach (int b in new[] { 0x00, 0x00, 0x77, 0x77, 2, 0x00, 0x00, 0x00, 0x10, 0, 0x20, 0x02, 0x50, 0 }) records.Add(b);
        // The interface's output 1, profile 1 on the device: scene byte 0x2A, level 5.
        device.GetPropertyElements(0x36, 0x17)[1] = 0x2A05;
        using (var form = Harness.Open(device))
        {
            var dialogs = Harness.Answering(() => form.Mode_Upload(false),
                "Yes", "OK", "Take the whole read configuration", "YES", "Save and exit");

            Assert.Contains("00007777 : Unknown device", dialogs[1]);
            Assert.DoesNotContain(Form4.Tab_Produits, p => p.ID_produit == 0x7777);
            Assert.Equal(0x0012A0F9u, Form4.Tab_Produits[0].ID_produit);
            var shutter = Form4.Tab_Produits.First(p => p.ID_produit == 0x0056C3D7);
            Assert.Equal(45, shutter.Tab_KO[1].Tab_Param.First(p => p.NumParam == 1).ValeurChoisie);
            // Scene byte 0x2A is Scen_08 (0x2A - 34), held in the interface's table as NumScen 9;
            // 0x21 (33) is an empty profile.
            var output1 = Form4.My_Table_Scen_NRC_DIN[0].Tab_Output_Scen[0].Table_Sc;
            Assert.Equal(new[] { 9, 5, 0 }, new[] { output1.NumScen[0], output1.ValScen[0], output1.NumScen[1] });
            Assert.True(Form4.G_FlagSauvegarde_Scen_NRC_DIN);
        }
    }
}
