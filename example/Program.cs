/*
 * Example caller: prints a session start request and a tick as JSON, then reads a release
 * manifest and looks up one of its files.
 */
using System.Text.Json;
using EbonBot.Protocol;

if (args.Length < 3)
{
    Console.WriteLine("usage: example <profile> <manifest.json> <file>");
    return 1;
}

var json = new JsonSerializerOptions(JsonSerializerDefaults.Web);
Console.WriteLine(JsonSerializer.Serialize(new SessionStartRequest(args[0]), json));
Console.WriteLine(JsonSerializer.Serialize(new TickRequest("session-1", new WorldSnapshot()), json));

var release = JsonSerializer.Deserialize<ReleaseInfo>(File.ReadAllText(args[1]), json)!;
Console.WriteLine($"version {release.Version}, protocol {release.Protocol}, mandatory {release.Mandatory}");
Console.WriteLine(release.Files.TryGetValue(args[2], out var file)
    ? $"{file.Name}: {file.Size} bytes, sha256 {file.Sha256}"
    : $"{args[2]} is not in the manifest");
return 0;
