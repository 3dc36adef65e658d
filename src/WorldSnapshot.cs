/*
 * The world snapshot that a tick carries; no member of it is read yet.
 */
namespace EbonBot.Protocol;

/// <summary>One snapshot of the game world.</summary>
public sealed record WorldSnapshot;
