/*
 * Runs JavaScript on one shared Jint engine whose console.log the static constructor binds to Log.
 * Log prints nothing until EnableConsoleOutput sets the flag. ExecuteInstruction handles only
 * "new", which writes a project template.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using Jint;
using Jint.Native;
using Jint.Native.Function;
using Jint.Native.Object;
using MelonRuntime.JintExtensions;
using MelonRuntime.ProjectGenerator;

namespace MelonRuntime.Net;

public static class Melon {
    private static readonly Engine _engine = new(options => options.RetainFunctionSourceText());
    private static readonly JsonSerializerOptions _json = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    private static bool _consoleOutput;

    static Melon() {
        _engine.SetValue("console", new { log = new Action<JsValue[]>(Log) });
    }

    public static void EnableConsoleOutput() {
        _consoleOutput = true;
    }

    public static void ExecuteFile(string name) {
        // Lower-cases the name and appends .js, so "Main" reads main.js. A missing file is skipped
        // without error.
        var path = name.ToLower() + ".js";

        if (File.Exists(path)) {
            _engine.Execute(File.ReadAllText(path));
        }
    }

    public static void ExecuteInstruction(string name, string[] args) {
        if (name != "new") {
            Console.WriteLine($"Instruction {name} not found.");
            return;
        }

        // Only the exact second argument "javascript" selects JavaScript; anything else, or no
        // argument, gives TypeScript. The folder defaults to ".".
        var schema = args.ElementAtOrDefault(1) == "javascript" ? ProjectWriter.JavaScript : ProjectWriter.TypeScript;
        new ProjectWriter(schema, args.FirstOrDefault() ?? ".", true).Write();
    }

    private static void Log(params JsValue[] values) {
        if (_consoleOutput) {
            Console.WriteLine(string.Join(" ", values.Select(Format)));
        }
    }

    /// <summary>
    /// Function is matched before ObjectInstance because Jint functions are also object instances
    /// and would otherwise be serialized as dictionaries.
    /// </summary>
    private static string Format(JsValue value) => value switch {
        Function => value.AsFunctionString(),
        ObjectInstance => JsonSerializer.Serialize(value.AsDictionary(), _json),
        _ => value.ToString()
    };
}
