/*
 * Wraps the static Melon runtime for command-line use: it prints a three-line banner built from
 * constants, runs the "MAIN" file with console output enabled, and passes named instructions
 * through unchanged.
 */
using MelonRuntime.Abstractions.CLI;
using MelonRuntime.Constants;
using MelonRuntime.Net;

namespace MelonRuntime.CLI.Entities;

public class MelonCLI : IRuntimeCLI {
    public void EnableConsoleOutput() {
        Melon.EnableConsoleOutput();
    }

    public void ExecuteEntryPoint() {
        Melon.EnableConsoleOutput();
        
        Melon.ExecuteFile("MAIN");
    }

    public void ExecuteInstruction(string name, string[] args) {
        Melon.ExecuteInstruction(name, args);
    }

    /// <summary>
    /// Polls the condition every 5 ms until it returns false, then sleeps another 320 ms before
    /// returning.
    /// </summary>
    public void WaitForScript(Func<bool> loopCondition) {
        while (loopCondition()) {
            Thread.Sleep(5);
        }
        
        Thread.Sleep(320);
    }

    public void DisplayHeader() {
        const string cliHeader = Constant.MELON_IS_ON_FIRE + "\n";
        
        const string fontHeader = Constant.MELON_FONT + Constant.RUNTIME_VERSION + "\n";
        const string researchHeader = Constant.MELON_RESEARCH_PROJECT + "\n";
        
        Console.WriteLine(cliHeader + fontHeader + researchHeader);
    }
}
