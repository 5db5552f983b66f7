namespace MelonRuntime.ProjectGenerator.Entities;

/// <summary>
/// The files of a project template: each path, relative to the project folder, with its content.
/// </summary>
public class Schema : Dictionary<string, string>
{
}
