/*
 * Reads the JSON scene file named by the first argument into a SceneModel, then prints it back as
 * indented JSON.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using StoryboardForgeWindowsApp.Models;

// Populate fills the objects SceneModel already creates, so their setup survives loading.
var options = new JsonSerializerOptions
{
    PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
    WriteIndented = true,
};
var scene = JsonSerializer.Deserialize<SceneModel>(File.ReadAllText(args[0]), options)!;
Console.WriteLine(JsonSerializer.Serialize(scene, options));
