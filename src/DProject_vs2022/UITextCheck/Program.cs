/*
 * Round-trips a UI text binary through XML and back, then compares the source and rebuilt files
 * byte by byte. The console reports the entry count, the first entry, both file lengths and the
 * first differing offset, which is -1 when the files are identical.
 */
using System;
using System.IO;
using System.Linq;
using BinXmlConverter.Classes;

internal class Program
{
    static void Main(string[] args)
    {
        string srcBin = @"C:\GDMO\BDMO\DProject_vs2022\Tool\BinXmlConverter2\bin\Debug\net8.0-windows\DATA\UIText.bin";
        string xmlPath = @"C:\GDMO\BDMO\DProject_vs2022\Tool\BinXmlConverter2\bin\Debug\net8.0-windows\XML\UIText\UIText.xml";
        string outBin = @"C:\GDMO\BDMO\DProject_vs2022\Tool\BinXmlConverter2\bin\Debug\net8.0-windows\BIN\UIText.bin";

        var entries = UITextPackage.ReadFromBinary(srcBin);
        UITextPackage.ExportToXml(xmlPath, entries);

        // 编辑 XML（可选）
        var editedEntries = UITextPackage.ImportFromXml(xmlPath);
        UITextPackage.WriteToBinary(outBin, editedEntries);

        var a = File.ReadAllBytes(srcBin);
        var b = File.ReadAllBytes(outBin);
        int firstDiff = -1;
        int up = Math.Min(a.Length, b.Length);
        for (int i = 0; i < up; i++)
        {
            if (a[i] != b[i]) { firstDiff = i; break; }
        }
        // If the shared prefix matches but the lengths differ, the difference starts at the end of
        // the shorter file; lengths 100 and 104 give firstDiff 100.
        if (firstDiff == -1 && a.Length != b.Length) firstDiff = up;

        Console.WriteLine($"Counts={entries.Length}");
        // With no entries, FirstOrDefault returns null, so ?. prints an empty value instead of
        // throwing.
        Console.WriteLine($"FirstHash={entries.FirstOrDefault()?.HashKey}");
        Console.WriteLine($"FirstText={entries.FirstOrDefault()?.Text}");
        Console.WriteLine($"Roundtrip=len:{a.Length}/{b.Length},firstDiff:{firstDiff}");
    }
}
