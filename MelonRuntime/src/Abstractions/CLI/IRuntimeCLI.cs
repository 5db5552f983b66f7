/*
 * Declares the operations a command-line front end offers for running scripts and instructions.
 */
namespace MelonRuntime.Abstractions.CLI;

public interface IRuntimeCLI {
    void EnableConsoleOutput();
    void ExecuteEntryPoint();
    void ExecuteInstruction(string name, string[] args);
    void WaitForScript(Func<bool> loopCondition);
    void DisplayHeader();
}
