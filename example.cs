/*
 * Writes Volume, prints "80 off" via Mute's default, then removes System.
 */
#:project src
using 地狱之旅;

var path = Path.GetFullPath("example.ini");
INI.WriteIni(path, "System", "Volume", "80");
Console.WriteLine(INI.ReadIni(path, "System", "Volume") + " " + INI.ReadIni(path, "System", "Mute", "off"));
INI.DelIni(path, "System");
