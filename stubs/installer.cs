// Stand-in for the installer that the update server serves: it writes the arguments it was given
// to installer-args.txt in its working folder and exits. It installs nothing.
class StandInInstaller
{
    static void Main(string[] args)
    {
        System.IO.File.WriteAllText("installer-args.txt", string.Join(" ", args));
    }
}
