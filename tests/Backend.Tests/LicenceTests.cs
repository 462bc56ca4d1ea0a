using System.Security.Cryptography;
using System.Text;
using MitaRex.Framework;
using MitaRex.Framework.Utils;
using StandIns;
using Xunit;

namespace Backend.Tests;

[Collection("stand-ins")]
public class LicenceTests
{
    private static readonly string AssemblyFolder = Path.GetDirectoryName(typeof(ExtendedLicense).Assembly.Location);

    private static string LicenseXml(string serial)
        => "<License><SerialNumber>" + serial + "</SerialNumber><ApiUrl>" + StandInsFixture.Url + "/Api/api.ashx</ApiUrl></License>";

    [Fact]
    public void StartupLicenseBesideTheAssemblyIsCheckedAndRefusedByTheService()
    {
        var file = Path.Combine(AssemblyFolder, "license.lic");
        File.WriteAllText(file, LicenseXml("SER-" + Guid.NewGuid().ToString("N")));
        try
        {
            var license = ExtendedLicenseManager.GetLicense("none");
            var uses = new SecureStorage(license).GetState().Uses;

            var refusal = Assert.Throws<ExtendedLicenseException>(() => license.Call());

            Assert.Equal(LicenceService.RefusalCode, refusal.ApiCode);
            Assert.Contains("mitarex.license.call", refusal.Message);
            Assert.Equal(uses + 1, new SecureStorage(license).GetState().Uses);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void WithNoLicenseFileTheCheckSaysNoLicenseWasFound()
    {
        var license = ExtendedLicenseManager.GetLicense("none");

        Assert.True(license.IsEmpty);
        Assert.Equal("No license was found", Assert.Throws<ExtendedLicenseException>(() => license.Call()).Message);
    }

    [Fact]
    public void TheServicesCallsThrowItsRefusal()
    {
        var api = new MitaRexAPI(StandInsFixture.Url + "/Api/api.ashx", null);

        var refusal = Assert.Throws<ExtendedLicenseException>(() => api.IsGenuine("SER-1", "hardware"));

        Assert.Equal(LicenceService.RefusalCode, refusal.ApiCode);
        Assert.Contains("mitarex.license.isgenuine", refusal.Message);
    }

    [Fact]
    public void AnUnreachableServiceIsReportedAsSuch()
    {
        var api = new MitaRexAPI("http://127.0.0.1:9/Api/api.ashx", null);

        var error = Assert.Throws<ExtendedLicenseException>(() => api.LicenseGet("SER-1"));

        Assert.Equal("The MitaRex server cannot be reach at this time", error.Message);
    }

    [Fact]
    public void SecureStorageSavesAndReadsBackItsState()
    {
        var license = new ExtendedLicense();
        license.FromXmlString(LicenseXml("SER-" + Guid.NewGuid().ToString("N")));
        var state = new LicenseState
        {
            FirstUse = new DateTime(2026, 3, 7, 9, 5, 2),
            LastValidation = new DateTime(2026, 12, 1, 23, 59, 0),
            LastIsGenuine = new DateTime(2026, 11, 30, 0, 0, 1),
            IsDaylightSavingsTime = true,
            Uses = 7,
            ConnectionId = Guid.NewGuid(),
        };

        new SecureStorage(license).SaveState(state);
        var read = new SecureStorage(license).GetState();

        Assert.Equal(state.FirstUse, read.FirstUse);
        Assert.Equal(state.LastValidation, read.LastValidation);
        Assert.Equal(state.LastIsGenuine, read.LastIsGenuine);
        Assert.True(read.IsDaylightSavingsTime);
        Assert.Equal(7, read.Uses);
        Assert.Equal(state.ConnectionId, read.ConnectionId);
    }

    [Fact]
    public void SearchPathsLoadTheirLicenseAndTheLastOneWins()
    {
        var first = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
        var second = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
        File.WriteAllText(Path.Combine(first.FullName, "a.lic"), LicenseXml("FIRST"));
        File.WriteAllText(Path.Combine(second.FullName, "b.LIC"), LicenseXml("UPPER-CASE-IS-SKIPPED"));
        File.WriteAllText(Path.Combine(second.FullName, "c.lic"), LicenseXml("SECOND"));

        var license = ExtendedLicenseManager.GetLicense(null, null, new LicenseValidationInfo { SearchPaths = new[] { first.FullName, second.FullName } }, "key");

        Assert.Equal("SECOND", license.SerialNumber);
        Assert.Equal(StandInsFixture.Url + "/Api/api.ashx", license.ApiUrl);
        Assert.Throws<DirectoryNotFoundException>(() => ExtendedLicenseManager.GetLicense(null, null,
            new LicenseValidationInfo { SearchPaths = new[] { Path.Combine(first.FullName, "missing") } }, "key"));
    }

    [Fact]
    public void SaveNewFileReplacesEveryLicenseFileInTheFolder()
    {
        var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
        File.WriteAllText(Path.Combine(folder.FullName, "old-1.lic"), "old");
        File.WriteAllText(Path.Combine(folder.FullName, "old-2.lic"), "old");
        File.WriteAllText(Path.Combine(folder.FullName, "notes.txt"), "kept");

        ExtendedLicenseManager.SaveNewFile(LicenseXml("NEW"), folder.FullName);

        Assert.Equal(new[] { "license.lic", "notes.txt" }, folder.GetFiles().Select(f => f.Name).OrderBy(n => n));
        Assert.Equal("NEW", ExtendedLicenseManager.GetLicense(null, null, new LicenseValidationInfo { SearchPaths = new[] { folder.FullName } }, "key").SerialNumber);
    }

    [Fact]
    public void LicenseFilesLoadSaveAndReportTheirErrors()
    {
        var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        var notXml = Path.Combine(folder, "bad.lic");
        File.WriteAllText(notXml, "not xml");

        Assert.Throws<ArgumentException>(() => new LicenseFile(""));
        Assert.Equal("The license file doesn't exists", Assert.Throws<ExtendedLicenseException>(() => new LicenseFile(Path.Combine(folder, "none.lic"))).Message);
        Assert.Equal("The license file is not valid XML file", Assert.Throws<ExtendedLicenseException>(() => new LicenseFile(notXml)).Message);
        Assert.Throws<ExtendedLicenseException>(() => new LicenseFile().ToXmlString());

        var built = new LicenseFile();
        built.FromXmlString(LicenseXml("X1"));
        Assert.Throws<ExtendedLicenseException>(() => built.Save());
        var saved = Path.Combine(folder, "x1.lic");
        built.Save(saved);

        var loaded = new LicenseFile(saved);
        Assert.Equal(built.ToXmlString(), loaded.ToXmlString());
        Assert.Equal(saved, loaded.OriginalLocation);
    }

    [Fact]
    public void ChecksumsAreTheSha256OfTheBytes()
    {
        var bytes = Encoding.ASCII.GetBytes("abc");
        var file = Path.GetTempFileName();
        File.WriteAllBytes(file, bytes);

        Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", FileChecksum.GetSHA256Checksum(bytes));
        Assert.Equal(FileChecksum.GetSHA256Checksum(bytes), FileChecksum.GetSHA256Checksum(file));
    }

    [Fact]
    public void TheStringConverterGivesTheDefaultForNullAndTheTextOfAnyOtherValue()
    {
        Assert.Equal("none", PrimitiveConvert.ToString(null, "none"));
        Assert.Equal("42", PrimitiveConvert.ToString(42, "none"));
    }
}
