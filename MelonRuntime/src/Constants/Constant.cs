/*
 * Holds the fixed text of the startup banner, including the runtime version it reports.
 */
namespace MelonRuntime.Constants;

public static class Constant {
    public const string MELON_IS_ON_FIRE = "Melon is on fire!";
    public const string MELON_FONT = "Melon ";
    public const string RUNTIME_VERSION = "1.0.0";
    public const string MELON_RESEARCH_PROJECT = "A small JavaScript runtime for .NET.";
}
