using MelonRuntime.ProjectGenerator.Entities;

namespace MelonRuntime.ProjectGenerator;

/// <summary>
/// Holds the template schema, target folder and verbose flag for generating one project.
/// </summary>
public class ProjectWriter
{
    public static readonly Schema TypeScript;
    public static readonly Schema JavaScript;

    public Schema Schema { get; }
    public bool IsVerbose{ get; }
    public string ProjectPath { get; }

    public void Write()
    {
        
    }
}
