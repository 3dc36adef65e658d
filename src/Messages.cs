using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace EbonBot.Protocol;

/// <summary>Snapshot of a session's current state.</summary>
public sealed record SessionStateResponse(
    string SessionId,
    string State,
    string Status,
    string Goal,
    long Ticks,
    DateTimeOffset StartedAt,
    DateTimeOffset LastTickAt);

/// <summary>A known character, with the number of profiles saved against them.</summary>
public sealed record CharacterSummary(
    string Name,
    string Realm,
    string Class,
    int Level,
    DateTimeOffset LastSeen,
    string ActiveProfileId,
    int ProfileCount);

/// <summary>Request to create a share code for a character's profile.</summary>
public sealed record ShareCreateRequest(
    string Character,
    string ProfileId);

/// <summary>Response from creating a share code.</summary>
public sealed record ShareCreateResponse(
    string Code,
    DateTimeOffset ExpiresAt);

/// <summary>Request to import a shared profile onto a character.</summary>
public sealed record ShareImportRequest(
    string Character,
    string Code);

/// <summary>Default buff list for a character class.</summary>
public sealed record ClassDefaultsResponse(
    string Class,
    List<string> Buffs);

/// <summary>Standard API error envelope.</summary>
public sealed record ApiError(
    string Code,
    string Message);
