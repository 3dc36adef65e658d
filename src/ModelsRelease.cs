/*
 * Describes a published client release as a manifest: version, publish time, notes, a mandatory
 * flag, a protocol number defaulting to 2, and a file map. Each file entry carries its name, size
 * in bytes and SHA-256 hash, and map lookups ignore the case of the key. Platform identifiers name
 * the download targets.
 */
using System.Text.Json.Serialization;

namespace EbonBot.Protocol;

/// <summary>One file belonging to a release.</summary>
public sealed record ReleaseFile(string Name, long Size, string Sha256);

/// <summary>The release manifest.</summary>
public sealed class ReleaseInfo
{
    /// <summary>The version the server is publishing for this manifest.</summary>
    public string Version { get; set; } = "";

    /// <summary>When this version was published.</summary>
    public DateTimeOffset PublishedAt { get; set; }

    /// <summary>The release notes.</summary>
    public List<string> Notes { get; set; } = new();

    /// <summary>True when the update is mandatory.</summary>
    public bool Mandatory { get; set; }

    /// <summary>The protocol this manifest describes.</summary>
    public int Protocol { get; set; } = 2;

    /// <summary>Every file belonging to this manifest, keyed case-insensitively.</summary>
    [JsonObjectCreationHandling(JsonObjectCreationHandling.Populate)]
    public Dictionary<string, ReleaseFile> Files { get; set; } = new(StringComparer.OrdinalIgnoreCase);
}

/// <summary>Platform identifiers for release downloads.</summary>
public static class ClientPlatforms
{
    /// <summary>
    /// All is written out from these constants, so a new platform constant is missing from All
    /// until it is also added there.
    /// </summary>
    public const string Windows = "win-x64";
    public const string Linux = "linux-x64";

    /// <summary>Every known platform.</summary>
    public static readonly string[] All = [Windows, Linux];
}
