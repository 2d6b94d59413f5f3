// Stand-in for the program's hidden string table, which is not part of this source. It holds no
// strings: fw answers each id as its own number. CsvEditorForm hands such an id to
// Encoding.GetEncoding as an encoding name, so that the code runs, the static constructor registers
// a provider that answers a name which is an id number with Encoding.Default.
using System.Text;

internal static class StringTable
{
    static StringTable()
    {
        Encoding.RegisterProvider(new IdEncodingProvider());
    }

    internal static string fw(int id)
    {
        return id.ToString();
    }

    private sealed class IdEncodingProvider : EncodingProvider
    {
        public override Encoding GetEncoding(string name)
        {
            int id;
            return int.TryParse(name, out id) ? Encoding.Default : null;
        }

        public override Encoding GetEncoding(int codepage)
        {
            return null;
        }
    }
}
