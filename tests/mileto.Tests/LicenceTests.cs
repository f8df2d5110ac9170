using System;
using System.IO;
using mileto;
using Xunit;

public class LicenceTests
{
    // A licence typed in the licence form, checked against a closed port (an empty answer), is
    // refused and the blank Licence section of the configuration is put back.
    [Fact]
    public void Verifier_RefusedLicenceRestoresPreviousValues()
    {
        int port = Outils.PortLibre();
        string ancienConfig = Program.sConfigFile, ancienneUrl = Program.RemoteUrl1;
        try
        {
            Program.sConfigFile = Path.Combine(Path.GetTempPath(), "licence" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(Program.sConfigFile, "[Licence]\r\nUser=\r\nEmail=\r\nSerial=\r\n");
            Program.RemoteUrl1 = "http://127.0.0.1:" + port + "/verificar";

            Assert.False(FormLicence.Verifier("Ana Souza", "ana@exemplo.com.br", "1234-5678"));

            Org.Mentalis.Files.IniReader ini = new Org.Mentalis.Files.IniReader(Program.sConfigFile);
            Assert.Equal("", ini.ReadString("Licence", "User", "?"));
            Assert.Equal("", ini.ReadString("Licence", "Serial", "?"));
            Assert.Equal("", Program.Num_Licence);
        }
        finally
        {
            Program.sConfigFile = ancienConfig;
            Program.RemoteUrl1 = ancienneUrl;
        }
    }
}
