/*
 * Plain data classes hold storyboard state: scenes with their prompts, captions, lyrics, framing
 * and pan settings, an audio track, imported media assets, video dimensions and rectangles. They
 * contain no logic. Scenes and the audio track refer to MediaAsset objects, and scene crop and pan
 * regions use NormalizedRect.
 */
namespace StoryboardForgeWindowsApp.Models;

internal sealed class AudioTrackModel
{
    public MediaAsset? Asset { get; set; }
    public double Duration { get; set; }
}

internal sealed class SceneModel
{
    /// <summary>
    /// Defaults to a new GUID in "N" format, which is 32 hex digits with no hyphens.
    /// </summary>
    public string Id { get; set; } = Guid.NewGuid().ToString("N");
    public string Name { get; set; } = string.Empty;
    public double StartTime { get; set; }
    public string Prompt { get; set; } = string.Empty;
    public string Caption { get; set; } = string.Empty;
    public string Lyrics { get; set; } = string.Empty;
    public string Transition { get; set; } = "None";
    public string FramingMode { get; set; } = "source";
    public string PanMode { get; set; } = "none";
    public bool IsPrimaryVideoMuted { get; set; } = true;
    public MediaAsset? PrimaryVideo { get; set; }
    public MediaAsset? PrimaryImage { get; set; }
    public VideoClipMetadata? VideoMetadata { get; set; }
    public NormalizedRect? ManualCropRect { get; set; }
    public NormalizedRect? PanStartRect { get; set; }
    public NormalizedRect? PanEndRect { get; set; }
    /// <summary>
    /// Keys compare ordinally and ignore case, so "Hero" and "hero" name one entry, and setting
    /// both through the indexer keeps only the last.
    /// </summary>
    public Dictionary<string, MediaAsset> ExtraImages { get; set; } = new(StringComparer.OrdinalIgnoreCase);
    public bool IsPromptExpanded { get; set; } = true;
    public bool IsCaptionExpanded { get; set; }
    public bool IsLyricsExpanded { get; set; }
    public bool IsExtrasExpanded { get; set; }
}

internal sealed class MediaAsset
{
    public string Id { get; set; } = Guid.NewGuid().ToString("N");
    public string Role { get; set; } = string.Empty;
    /// <summary>
    /// null! only silences the nullable warning. The value stays null until it is assigned.
    /// </summary>
    public string RelativePath { get; set; } = null!;
    public string OriginalFilename { get; set; } = string.Empty;
    public string? SourcePath { get; set; }
    /// <summary>
    /// Set to UTC at construction, not local time.
    /// </summary>
    public DateTime ImportedAt { get; set; } = DateTime.UtcNow;
    public string? Url { get; set; }
}

internal sealed class HostImportResult
{
    public string Kind { get; set; } = "image";
    /// <summary>
    /// Starts as a new MediaAsset, so it is never null by default, but its RelativePath is still
    /// null.
    /// </summary>
    public MediaAsset Asset { get; set; } = new();
}

internal sealed class VideoClipMetadata
{
    public int Width { get; set; }
    public int Height { get; set; }
    public double Duration { get; set; }
}

internal sealed class NormalizedRect
{
    public double X { get; set; }
    public double Y { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
}
