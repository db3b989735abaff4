/*
 * Converts UI text tables between a length-prefixed binary file and XML. The binary form is an
 * Int32 entry count followed by, for each entry, a UInt64 hash, an Int32 character count and the
 * UTF-16 text, which ReadFromBinary and WriteToBinary mirror exactly.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace BinXmlConverter.Classes;

public record UITextEntry(ulong HashKey, string Text);

public static class UITextPackage
{
    public static UITextEntry[] ReadFromBinary(string path)
    {
        using var reader = new BinaryReader(File.OpenRead(path));
        // ToArray must run before the reader is disposed. The prefix counts UTF-16 characters, so
        // a prefix of 3 reads 6 bytes.
        return Enumerable.Range(0, reader.ReadInt32())
            .Select(_ => new UITextEntry(reader.ReadUInt64(), Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadInt32() * 2)))).ToArray();
    }

    public static void ExportToXml(string path, UITextEntry[] entries) =>
        new XElement("UIText", entries.Select(e => new XElement("Entry",
            new XAttribute("HashKey", e.HashKey), new XAttribute("Text", e.Text)))).Save(path);

    public static UITextEntry[] ImportFromXml(string path) =>
        XElement.Load(path).Elements("Entry")
            .Select(e => new UITextEntry((ulong)e.Attribute("HashKey"), (string)e.Attribute("Text"))).ToArray();

    public static void WriteToBinary(string path, UITextEntry[] entries)
    {
        using var writer = new BinaryWriter(File.Create(path));
        writer.Write(entries.Length);
        foreach (var e in entries)
        {
            writer.Write(e.HashKey);
            // Writes the character count rather than the byte count, matching the reader's
            // doubling.
            writer.Write(e.Text.Length);
            writer.Write(Encoding.Unicode.GetBytes(e.Text));
        }
    }
}
