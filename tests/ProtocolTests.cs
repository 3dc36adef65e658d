/*
 * JSON round trips of every message, and the defaults and platform list they rest on.
 */
using System.Text.Json;
using Xunit;

namespace EbonBot.Protocol;

/// <summary>
/// Checks that each protocol message keeps its content through a JSON trip with web defaults, and
/// pins the manifest defaults and the platform list. Every round-trip test funnels into RoundTrips,
/// which reduces the check to comparing two JSON strings.
/// </summary>
public class ProtocolTests
{
    /// <summary>
    /// Web defaults use camelCase names and read case-insensitively, matching the lowercase keys in
    /// the literal JSON below.
    /// </summary>
    static readonly JsonSerializerOptions Web = new(JsonSerializerDefaults.Web);
    /// <summary>
    /// A zero offset keeps the serialized timestamp text the same on every machine.
    /// </summary>
    static readonly DateTimeOffset At = new(2026, 12, 1, 8, 30, 0, TimeSpan.Zero);

    static void RoundTrips<T>(T value)
    {
        var json = JsonSerializer.Serialize(value, Web);
        // Comparing JSON text instead of objects catches a member dropped or renamed in either
        // direction, without relying on equality of records that hold lists or dictionaries.
        Assert.Equal(json, JsonSerializer.Serialize(JsonSerializer.Deserialize<T>(json, Web), Web));
    }

    [Fact]
    public void SessionLifecycleMessagesRoundTrip()
    {
        RoundTrips(new SessionStartRequest("grind", "Ebon", "Realm", "Mage", "c1"));
        RoundTrips(new SessionStartResponse("s1", "started", ["Frostbolt"], ["Arcane Intellect"]));
        RoundTrips(new SessionStopRequest("done"));
        RoundTrips(new SessionDebugRequest(true));
        RoundTrips(new SessionWhisperRequest("Ally", "hi"));
    }

    [Fact]
    public void SessionStateRoundTrips() =>
        RoundTrips(new SessionStateResponse("s1", "running", "ok", "level", 42, At, At.AddMinutes(5)));

    [Fact]
    public void TickRoundTrips() => RoundTrips(new TickRequest("s1", new WorldSnapshot()));

    [Fact]
    public void ProfileRoundTrips() =>
        RoundTrips(new ProfileInfo("grind", "Grinding", "leveling", 10, 20, "Horde", "Kills boars"));

    [Fact]
    public void CharacterSummaryRoundTrips() =>
        RoundTrips(new CharacterSummary("Ebon", "Realm", "Mage", 12, At, "p1", 3));

    [Fact]
    public void ShareMessagesRoundTrip()
    {
        RoundTrips(new ShareCreateRequest("Ebon", "p1"));
        RoundTrips(new ShareCreateResponse("ABC123", At));
        RoundTrips(new ShareImportRequest("Ebon", "ABC123"));
    }

    [Fact]
    public void ClassDefaultsRoundTrip() => RoundTrips(new ClassDefaultsResponse("Mage", ["Arcane Intellect"]));

    [Fact]
    public void ApiErrorRoundTrips() => RoundTrips(new ApiError("not_found", "No such session"));

    [Fact]
    public void ReleaseManifestRoundTrips()
    {
        var release = new ReleaseInfo { Version = "1.2", PublishedAt = At, Notes = ["fix"], Mandatory = true, Protocol = 3 };
        // Files is filled through its indexer, so the trip also covers nested file entries.
        release.Files["App.exe"] = new ReleaseFile("App.exe", 10, "ab");
        RoundTrips(release);
    }

    /// <summary>
    /// The deserialized record must equal one built by the one-argument constructor, so absent
    /// members must take that constructor's defaults.
    /// </summary>
    [Fact]
    public void StartRequestWithOnlyProfileLeavesTheRestNull() =>
        Assert.Equal(new SessionStartRequest("x"), JsonSerializer.Deserialize<SessionStartRequest>("""{"profile":"x"}""", Web));

    [Fact]
    public void ManifestReadFromJsonHasProtocol2AndFindsFilesUnderAnotherCase()
    {
        var release = JsonSerializer.Deserialize<ReleaseInfo>(
            """{"version":"1.0","files":{"App.exe":{"name":"App.exe","size":1,"sha256":"ab"}}}""", Web)!;
        // The JSON gives no protocol, so 2 must be the default ReleaseInfo supplies.
        Assert.Equal(2, release.Protocol);
        // Differently cased lookup must succeed, so the dictionary must compare keys ignoring
        // case.
        Assert.True(release.Files.ContainsKey("app.EXE"));
    }

    /// <summary>
    /// Every const field, cast to string, must match All element by element in reflection order, so
    /// a constant left out of All fails.
    /// </summary>
    [Fact]
    public void AllHoldsEveryPlatformConstant() =>
        Assert.Equal(
            typeof(ClientPlatforms).GetFields().Where(f => f.IsLiteral).Select(f => (string)f.GetRawConstantValue()!),
            ClientPlatforms.All);
}
