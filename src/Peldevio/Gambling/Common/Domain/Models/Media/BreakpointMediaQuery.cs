/*
 * Record with all nullable members that pairs two public URLs with a min/max width range,
 * dimensions, file name and id for a media breakpoint.
 */
namespace Peldevio.Gambling.Models;

public record BreakpointMediaQuery
{
    public string? PublicUrl { get; set; }
    public string? PublicUrl2x { get; set; }
    public int? MinWidth { get; set; }
    public int? MaxWidth { get; set; }
    public int? Width { get; set; }
    public int? Height { get; set; }
    public string? FileName { get; set; }
    public Guid? Id { get; set; }
}
