/*
 * Pairs one world snapshot with the id of the session it belongs to.
 */
using System.Text.Json.Serialization;

namespace EbonBot.Protocol;

public sealed record TickRequest(string SessionId, WorldSnapshot Snapshot);
