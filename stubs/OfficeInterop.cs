// Stand-in for the Office primary interop assemblies Microsoft.Office.Interop.Word and
// Microsoft.Office.Interop.PowerPoint: only what the add-in reads. OfficeHost implements them.
using System.Collections;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        Documents Documents { get; }
        Document ActiveDocument { get; }
        Window ActiveWindow { get; }
    }

    public interface Application : _Application { }
    public interface Documents : IEnumerable { int Count { get; } }
    public interface Document { string Name { get; } Comments Comments { get; } }
    public interface Comments : IEnumerable { int Count { get; } }
    public interface Comment { string Author { get; } Range Range { get; } }
    /// <summary>
    /// Text can only be read here, whereas in Word's interop Range.Text can also be set.
    /// </summary>
    public interface Range { string Text { get; } }
    public interface Window { int Hwnd { get; } }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    public interface _Application
    {
        Presentations Presentations { get; }
        Presentation ActivePresentation { get; }
        int HWND { get; }
    }

    public interface Application : _Application { }
    public interface Presentations : IEnumerable { int Count { get; } }
    public interface Presentation { string Name { get; } Slides Slides { get; } }
    public interface Slides : IEnumerable { int Count { get; } }
    public interface Slide { Comments Comments { get; } }
    public interface Comments : IEnumerable { int Count { get; } }
    public interface Comment { string Author { get; } string Text { get; } }
}
