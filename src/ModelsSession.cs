/*
 * Shapes for describing playable profiles and for a session's lifecycle: starting one for a
 * profile, then stopping it, toggling debug output or sending a whisper.
 */
using System.Text.Json.Serialization;

namespace EbonBot.Protocol;

public sealed record ProfileInfo(string Name, string Title, string Kind, int MinLevel, int MaxLevel, string Faction, string Description);

/// <summary>
/// Only Profile is required; the other values default to null, so callers may leave them out.
/// </summary>
public sealed record SessionStartRequest(
    string Profile,
    string? CharacterName = null,
    string? Realm = null,
    string? Class = null,
    string? CombatProfileId = null);

public sealed record SessionStartResponse(
    string SessionId,
    string Status,
    List<string> ProbeSpells,
    List<string> ProbeAuras);

public sealed record SessionStopRequest(string? Reason = null);

public sealed record SessionDebugRequest(bool Enabled);

public sealed record SessionWhisperRequest(string To, string Text);
