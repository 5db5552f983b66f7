/*
 * Prints the banner and runs the MAIN file, then treats any first argument as an instruction name
 * and the remaining arguments as its arguments.
 */
using MelonRuntime.CLI.Entities;

namespace MelonRuntime;

public class Program {
    public static void Main(string[] args) {
        MelonCLI cli = new MelonCLI();
        cli.DisplayHeader();
        cli.ExecuteEntryPoint();

        if (args.Length > 0) {
            cli.ExecuteInstruction(args[0], args[1..]);
        }
    }
}
