// Заглушка: стоит вместо внешних программ, которые запускают кнопки (SUP.exe, KVRT.exe,
// yandex.exe, chrome.exe, firefox.exe) и которых здесь нет. Дописывает в started.txt рядом
// с собой своё имя файла и аргументы, с которыми её запустили, и завершается.
using System;
using System.IO;
using System.Reflection;

namespace StandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            string self = Assembly.GetEntryAssembly().Location;
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(self), "started.txt"),
                Path.GetFileName(self) + " " + string.Join(" ", args) + Environment.NewLine);
        }
    }
}
