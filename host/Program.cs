/*
 * Runs each console line as a shell command until input ends or the application quits, printing
 * malformed-command errors and continuing.
 */
using System;
using UnityEngine;

Shell.Start();
string line;
while (!Application.quitting && (line = Console.ReadLine()) != null)
{
    try { Shell.Execute(line); }
    catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
    {
        Console.WriteLine($"error: {e.Message}");
    }
}
if (Application.quitting) Console.WriteLine("application quit");
