using System.Linq;
using PlugIn;
using Xunit;

/// <summary>Upload configuration through 002's Upload, on the sample device.</summary>
public class Upload002Tests
{
    [Fact]
    public void Upload_reads_the_channels_from_EEPROM_keeps_the_version_band_and_reads_the_scenarios()
    {
        var device = Harness.Sample();
        // One product record more: a shutter actuator with software version 0250, outside its
        // catalogue band 0100-0199.
        var records = device.GetPropertyElements(0x33, 0x17);
        records[0]++;
        foreach (int b in new[] { 0x00, 0x00, 0x77, 0x77, 2, 0x00, 0x00, 0x00, 0x10, 0, 0x20, 0x02, 0x50, 0 }) records.Add(b);
        using (var form = Harness.Open(device))
        {
            var read = new Upload().UploadProcedure(device, form, Form4.Tab_Produits);

            Assert.Equal(0x0012A0F9u, read[0].ID_produit);
            Assert.Equal(100, read[0].Ver_Soft);
            var shutter = read.First(p => p.ID_produit == 0x0056C3D7);
            Assert.Equal(32, shutter.Tab_KO[1].CodeKO);
            Assert.Equal(45, shutter.Tab_KO[1].Tab_Param.First(p => p.NumParam == 1).ValeurChoisie);
            Assert.Equal(32, read.First(p => p.ID_produit == 0x7777).Status_XML);
            // Scene byte 0x25 is stored as 0x25 - 34 = 3; 0x21 (33) is an empty profile.
            Assert.Equal(3, Form4.Tab_Output_Scen_Prov[0].Table_Sc.NumScen[0]);
            Assert.Equal(7, Form4.Tab_Output_Scen_Prov[0].Table_Sc.ValScen[0]);
            Assert.Equal(0, Form4.Tab_Output_Scen_Prov[0].Table_Sc.NumScen[1]);
        }
    }
}
