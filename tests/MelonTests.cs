/*
 * Exercises the runtime end to end and its helpers in isolation. ProgramTests drive Program.Main
 * with a chosen working folder and captured console output, then compare the text against the
 * banner plus the expected lines. LibraryTests check AsDictionary filtering, WaitForScript polling
 * and ProjectWriter folder creation directly. Keeping the process-wide tests in one class lets
 * xUnit run them one after another.
 */
using System.Diagnostics;
using Jint;
using MelonRuntime.CLI.Entities;
using MelonRuntime.Constants;
using MelonRuntime.JintExtensions;
using MelonRuntime.ProjectGenerator;
using Xunit;

namespace MelonRuntime.Tests;

// Console.SetOut and SetCurrentDirectory are process-wide, so every test that uses them is here.
public class ProgramTests {
    private const string Banner = $"{Constant.MELON_IS_ON_FIRE}\n{Constant.MELON_FONT}{Constant.RUNTIME_VERSION}\n{Constant.MELON_RESEARCH_PROJECT}\n\n";

    /// <summary>
    /// The working folder and console writer stay changed after the call, so each test passes its
    /// own temporary folder.
    /// </summary>
    private static string Run(string folder, params string[] args) {
        Directory.SetCurrentDirectory(folder);
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Main(args);
        return output.ToString();
    }

    [Fact]
    public void StartPrintsBannerThenMainJsConsoleOutput() {
        var folder = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(folder, "main.js"), "console.log('item', 'apple', 5);\n" +
            "console.log({ a: 1, b: { c: 'x', f: function () { return 1; } } });\nconsole.log(function () {\n    return 1;\n});");
        // Arguments are joined by single spaces, and a function nested in an object is serialized
        // as a string holding its source text.
        Assert.Equal(Banner + "item apple 5\n{\"a\":1,\"b\":{\"c\":\"x\",\"f\":\"function () { return 1; }\"}}\nfunction () { return 1;}\n", Run(folder));
    }

    [Fact]
    public void UnknownInstructionIsNamed() {
        Assert.Equal(Banner + "Instruction frobnicate not found.\n", Run(Directory.CreateTempSubdirectory().FullName, "frobnicate"));
    }

    [Fact]
    public void NewWritesAJavaScriptProjectThatStarts() {
        var folder = Directory.CreateTempSubdirectory().FullName;
        Assert.Equal(Banner + "app/main.js\n", Run(folder, "new", "app", "javascript"));
        // Running again inside the new folder with no arguments executes its main.js, showing the
        // written project starts.
        Assert.Equal(Banner + "Hello from Melon!\n", Run(Path.Combine(folder, "app")));
    }
}

public class LibraryTests {
    [Fact]
    public void AsDictionaryWithoutCallablesLeavesFunctionsOutAtEveryLevel() {
        var value = new Engine().Evaluate("({ a: 1, f: function () {}, b: { g: () => 2, c: 'x' } })");
        var result = value.AsDictionary(false);
        // Both the regular function and the arrow function are dropped, at the top level and
        // inside the nested object.
        Assert.Equal(["a", "b"], result.Keys);
        Assert.Equal(["c"], ((IDictionary<string, object>)result["b"]).Keys);
    }

    [Fact]
    public void WaitForScriptPollsUntilConditionIsFalseThenWaits() {
        var polls = 0;
        var clock = Stopwatch.StartNew();
        // The condition is true on calls one and two and false on call three, since 3 < 3 fails,
        // so polling stops at three.
        new MelonCLI().WaitForScript(() => ++polls < 3);
        Assert.Equal(3, polls);
        Assert.True(clock.ElapsedMilliseconds >= 330);
    }

    [Fact]
    public void ProjectWriterCreatesMissingFoldersForTypeScript() {
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "a", "b");
        new ProjectWriter(ProjectWriter.TypeScript, path, false).Write();
        Assert.True(File.Exists(Path.Combine(path, "main.ts")) && File.Exists(Path.Combine(path, "tsconfig.json")));
    }
}
