/*
 * Writes each schema entry as a file under the project folder, creating parent folders first and
 * printing each path when verbose; two built-in schemas give starter TypeScript and JavaScript
 * projects.
 */
using MelonRuntime.ProjectGenerator.Entities;

namespace MelonRuntime.ProjectGenerator;

/// <summary>
/// Holds the template schema, target folder and verbose flag for generating one project.
/// </summary>
public class ProjectWriter
{
    /// <summary>
    /// Keys are file paths relative to the project folder, and values are the full file text.
    /// </summary>
    public static readonly Schema TypeScript = new()
    {
        ["main.ts"] = "const greeting: string = \"Hello from Melon!\";\nconsole.log(greeting);\n",
        ["tsconfig.json"] = "{ \"files\": [\"main.ts\"] }\n"
    };
    public static readonly Schema JavaScript = new()
    {
        ["main.js"] = "console.log(\"Hello from Melon!\");\n"
    };

    public Schema Schema { get; }
    public bool IsVerbose{ get; }
    public string ProjectPath { get; }

    public ProjectWriter(Schema schema, string projectPath, bool isVerbose)
    {
        Schema = schema;
        ProjectPath = projectPath;
        IsVerbose = isVerbose;
    }

    public void Write()
    {
        foreach (var (path, content) in Schema)
        {
            var file = Path.Combine(ProjectPath, path);
            // Creates any missing parent folders, so keys with subfolders also work; existing
            // folders are left as they are.
            Directory.CreateDirectory(Path.GetDirectoryName(file)!);
            // Overwrites a file that already exists.
            File.WriteAllText(file, content);
            if (IsVerbose)
            {
                Console.WriteLine(file);
            }
        }
    }
}
