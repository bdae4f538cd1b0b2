// A host program's use of the viewer: open a document, read its pages, annotate, print and close,
// printing each event that arrives.
using System;
using DocViewerLib;
using DocViewerLib.Stubs;

if (args.Length != 1)
{
    Console.Error.WriteLine("Usage: DocViewerExample FILE");
    return 1;
}

// Only the wrapper is kept. The stub control itself is discarded, because this program needs no
// direct access to its settings.
DocViewerClass viewer = DocViewerControl.Activate(out _);
_DDocViewerEvents_Event events = DocViewerControl.BindEvents(viewer);
string annotId = null;
// The stub control raises Initializated as each sink is advised, so this message appears as soon
// as the handler is added, before any document opens.
events.Initializated += () => Console.WriteLine("Event: viewer initialized");
events.DocumentLoaded += () => Console.WriteLine("Event: document loaded");
events.DocumentClosed += () => Console.WriteLine("Event: document closed");
events.PageChanged += (oldNumber, newNumber) => Console.WriteLine($"Event: page {oldNumber} -> {newNumber}");
events.AnnotCreated += (page, id, data) =>
{
    annotId = id;
    Console.WriteLine($"Event: annotation created on page {page}, id {id}: {data}");
};
events.AnnotUpdated += (page, id, oldData, newData) => Console.WriteLine($"Event: annotation updated on page {page}, id {id}: {oldData} -> {newData}");
events.AnnotRemoved += (page, id) => Console.WriteLine($"Event: annotation removed from page {page}, id {id}");
events.PrintBegin += () => Console.WriteLine("Event: print begun");
// The guard avoids dividing by zero. Integer arithmetic truncates, so page 1 of 3 gives 100/3 =
// 33%.
events.PrintProcess += (current, count) => Console.WriteLine($"Event: printed {(count == 0 ? 0 : current * 100 / count)}%");
events.PrintEnd += () => Console.WriteLine("Event: print ended");
events.PrintError += error => Console.WriteLine($"Event: print error: {error}");

// A nonzero status means the open failed. In that case no page, annotation or print step runs.
if (viewer.OpenDocument(args[0], 0, "") != 0)
{
    Console.Error.WriteLine($"The viewer can't open {args[0]}.");
    return 1;
}
int pageCount = viewer.GetPageCount();
Console.WriteLine($"{pageCount} pages");
// Page numbers are passed as short, so pages past 32767 are not read. The cap keeps the cast from
// wrapping to a negative number.
for (int page = 1; page <= Math.Min(pageCount, short.MaxValue); page++)
{
    viewer.GotoPage((short)page);
    Console.WriteLine(viewer.GetPageContent((short)page));
}

viewer.CreateAnnotation(1, "first note");
// annotId is set only by the AnnotCreated handler, because CreateAnnotation returns just a status.
// This line and the next three depend on that event arriving before CreateAnnotation returns.
viewer.UpdateAnnotation(1, annotId, "first note, changed");
Console.WriteLine($"Annotation data: {viewer.GetAnnotData(1, annotId)}");
Console.WriteLine($"Page 1 serialized: {viewer.Serialize(1)}");
viewer.RemoveAnnnotation(1, annotId);
viewer.PrintDocument(0);
viewer.CloseDocument();
return 0;
