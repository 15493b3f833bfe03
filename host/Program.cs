using System;

/// <summary>
/// The start: opens SplashScene, then reads commands from standard input, one a line, until end
/// of input, quit or Application.Quit (see Shell).
/// </summary>
public static class Program
{
    public static void Main()
    {
        Shell.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + line);
            if (!Shell.Run(line))
                break;
        }
    }
}
