/*
 * Checks the default state of new models and how scene JSON loads. A new SceneModel and
 * HostImportResult must start with fixed values and fresh 32-character lowercase hex ids. Extra
 * image names must ignore letter case. Loading with Populate must overwrite only the properties
 * present in the JSON and leave every other default in place.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using StoryboardForgeWindowsApp.Models;
using Xunit;

public class ModelTests
{
    [Fact]
    public void NewSceneAndImportResultStartWithDefaults()
    {
        var scene = new SceneModel();
        Assert.Matches("^[0-9a-f]{32}$", scene.Id);
        // Each new scene gets its own id, so two instances never share one.
        Assert.NotEqual(scene.Id, new SceneModel().Id);
        Assert.Equal(("None", "source", "none"), (scene.Transition, scene.FramingMode, scene.PanMode));
        Assert.True(scene.IsPrimaryVideoMuted && scene.IsPromptExpanded);
        Assert.False(scene.IsCaptionExpanded || scene.IsLyricsExpanded || scene.IsExtrasExpanded);

        var result = new HostImportResult();
        Assert.Equal("image", result.Kind);
        Assert.Matches("^[0-9a-f]{32}$", result.Asset.Id);
        Assert.Null(result.Asset.RelativePath);
        Assert.Equal(DateTimeKind.Utc, result.Asset.ImportedAt.Kind);
    }

    [Fact]
    public void ExtraImageKeysIgnoreCase()
    {
        var scene = new SceneModel();
        scene.ExtraImages["Logo"] = new MediaAsset();
        // The same name in different case overwrites the "Logo" entry rather than adding a second
        // one. The dictionary then holds one entry, and its value is this second asset.
        var logo = scene.ExtraImages["logo"] = new MediaAsset();
        Assert.Same(logo, Assert.Single(scene.ExtraImages).Value);
        // Add refuses a third spelling because the comparer treats "LOGO" as a key that already
        // exists.
        Assert.Throws<ArgumentException>(() => scene.ExtraImages.Add("LOGO", new MediaAsset()));
    }

    [Fact]
    public void LoadedSceneReplacesDefaultsAndKeepsTheRest()
    {
        var json = """
            {"Id":"abc","Transition":"Fade","IsPrimaryVideoMuted":false,
             "VideoMetadata":{"Width":1920,"Height":1080,"Duration":4.5},
             "PanEndRect":{"X":0.1,"Y":0.2,"Width":0.5,"Height":0.6},
             "ExtraImages":{"Logo":{"RelativePath":"logo.png"}}}
            """;
        // Without Populate, the JSON dictionary could replace the scene's case-insensitive one,
        // and the "LOGO" lookup below would fail.
        var options = new JsonSerializerOptions { PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate };
        var scene = JsonSerializer.Deserialize<SceneModel>(json, options)!;
        // FramingMode is absent from the JSON, so it keeps its default "source".
        Assert.Equal(("abc", "Fade", "source"), (scene.Id, scene.Transition, scene.FramingMode));
        Assert.False(scene.IsPrimaryVideoMuted);
        // The JSON sets IsPrimaryVideoMuted to false, but it leaves out IsPromptExpanded, which
        // stays true.
        Assert.True(scene.IsPromptExpanded);
        Assert.Equal((1920, 1080, 4.5), (scene.VideoMetadata!.Width, scene.VideoMetadata.Height, scene.VideoMetadata.Duration));
        Assert.Equal((0.1, 0.2, 0.5, 0.6), (scene.PanEndRect!.X, scene.PanEndRect.Y, scene.PanEndRect.Width, scene.PanEndRect.Height));
        Assert.Equal("logo.png", scene.ExtraImages["LOGO"].RelativePath);
    }
}
