/*
 * Exercises the stub control through the COM wrapper and the event provider with xUnit, which
 * builds a new instance of this class, and so a new control, for each test. The constructor keeps
 * the wrapper for calls and the control itself for reading settings and clicking commands, binds
 * the events, and writes a two-page temporary file split by a form feed. Dispose deletes that
 * file. Most tests add handlers that append to heard and then compare the list with the expected
 * events in order. That comparison relies on each event being raised within the call that causes
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DocViewerLib;
using DocViewerLib.Stubs;
using Xunit;

public class ViewerTests : IDisposable
{
    private readonly DocViewerClass viewer;
    private readonly DocViewerControl control;
    private readonly _DDocViewerEvents_Event events;
    private readonly List<string> heard = new();
    private readonly string path = Path.GetTempFileName();

    public ViewerTests()
    {
        viewer = DocViewerControl.Activate(out control);
        events = DocViewerControl.BindEvents(viewer);
        File.WriteAllText(path, "first page\fsecond page");
    }

    public void Dispose() => File.Delete(path);

    [Fact]
    public void OpensAndClosesADocument()
    {
        events.DocumentLoaded += () => heard.Add("loaded");
        events.DocumentClosed += () => heard.Add("closed");

        // The missing path makes reading the file fail, so OpenDocument returns nonzero before
        // DocumentLoaded is raised, and heard stays empty.
        Assert.NotEqual(0, viewer.OpenDocument(path + ".missing", 0, ""));
        Assert.Empty(heard);
        Assert.Equal(0, viewer.OpenDocument(path, 0, ""));
        Assert.Equal(2, viewer.GetPageCount());
        viewer.CloseDocument();
        Assert.Equal(new[] { "loaded", "closed" }, heard);
        Assert.Equal(0, viewer.GetPageCount());
    }

    [Fact]
    public void MovesBetweenPagesAndReadsTheirText()
    {
        events.PageChanged += (oldNumber, newNumber) => heard.Add($"{oldNumber}->{newNumber}");
        viewer.OpenDocument(path, 0, "");

        Assert.Equal(0, viewer.GotoPage(2));
        Assert.Equal(2, viewer.GetCurrentPageNo());
        // Page 3 is out of range for two pages, so the call fails, the current page stays 2, and
        // no event is raised. Opening sets page 1 without an event, so 1->2 is the only entry.
        Assert.NotEqual(0, viewer.GotoPage(3));
        Assert.Equal(2, viewer.GetCurrentPageNo());
        Assert.Equal(new[] { "1->2" }, heard);
        Assert.Equal("first page", viewer.GetPageContent(1));
        Assert.Equal("second page", viewer.GetPageContent(2));
    }

    [Fact]
    public void CreatesReadsUpdatesAndRemovesAnAnnotation()
    {
        string id = null;
        // The id is caught from the event, since CreateAnnotation returns only a status code.
        events.AnnotCreated += (page, annotId, data) => id = annotId;
        events.AnnotUpdated += (page, annotId, oldData, newData) => heard.Add($"{page} {annotId} {oldData}->{newData}");
        events.AnnotRemoved += (page, annotId) => heard.Add($"removed {page} {annotId}");
        viewer.OpenDocument(path, 0, "");

        Assert.Equal(0, viewer.CreateAnnotation(2, "note"));
        Assert.Equal("note", viewer.GetAnnotData(2, id));
        // Annotations are kept per page, so the page-2 id is not found on page 1. Reading gives ""
        // there, and updating or removing it fails.
        Assert.Equal("", viewer.GetAnnotData(1, id));
        Assert.NotEqual(0, viewer.UpdateAnnotation(1, id, "wrong page"));
        Assert.Equal(0, viewer.UpdateAnnotation(2, id, "changed"));
        Assert.Equal("changed", viewer.GetAnnotData(2, id));
        Assert.NotEqual(0, viewer.RemoveAnnnotation(1, id));
        Assert.Equal(0, viewer.RemoveAnnnotation(2, id));
        Assert.Equal("", viewer.GetAnnotData(2, id));
        Assert.Equal(new[] { $"2 {id} note->changed", $"removed 2 {id}" }, heard);

        viewer.CreateAnnotation(1, "another");
        Assert.Equal(0, viewer.ClearPageAnnot(1));
        Assert.Equal("", viewer.GetAnnotData(1, id));
    }

    [Fact]
    public void LoadsSerializedAnnotationsBack()
    {
        var ids = new List<string>();
        events.AnnotCreated += (page, annotId, data) => ids.Add(annotId);
        viewer.OpenDocument(path, 0, "");
        // This data checks the escaping. Unescaped, "id=a=b&c d%" would split into "id=a=b" and "c
        // d%", and the second item has no '=', so loading would return -1.
        viewer.CreateAnnotation(2, "a=b&c d%");
        viewer.CreateAnnotation(2, "second");
        string saved = viewer.Serialize(2);

        viewer.ClearPageAnnot(2);
        // LoadPageAnnots skips the leading page number and reuses the ids from the string, so the
        // ids caught at creation still work.
        Assert.Equal(0, viewer.LoadPageAnnots(2, saved));
        Assert.Equal("a=b&c d%", viewer.GetAnnotData(2, ids[0]));
        Assert.Equal("second", viewer.GetAnnotData(2, ids[1]));

        viewer.CloseDocument();
        // OpenDocument reads the page number before the first '&' of the annotation string, here
        // 2, and loads the annotations onto that page. An identical Serialize result shows that
        // both ids and both data values came back.
        Assert.Equal(0, viewer.OpenDocument(path, 0, saved));
        Assert.Equal(saved, viewer.Serialize(2));
    }

    [Fact]
    public void PrintsWithProgressCancelAndErrors()
    {
        events.PrintError += error => heard.Add("error");
        events.PrintBegin += () => heard.Add("begin");
        events.PrintProcess += (current, count) => heard.Add($"{current}/{count}");
        events.PrintEnd += () => heard.Add("end");

        // With no document open, only PrintError is raised. Neither PrintBegin nor PrintEnd
        // follows.
        viewer.PrintDocument(0);
        Assert.Equal(new[] { "error" }, heard);

        heard.Clear();
        viewer.OpenDocument(path, 0, "");
        viewer.PrintDocument(0);
        Assert.Equal(new[] { "begin", "1/2", "2/2", "end" }, heard);

        heard.Clear();
        // In whatever order the two PrintProcess handlers run, the cancel is set during page 1's
        // step. The loop then stops before page 2, and PrintEnd is still raised.
        events.PrintProcess += (current, count) => viewer.CancelPrint();
        viewer.PrintDocument(0);
        Assert.Equal(new[] { "begin", "1/2", "end" }, heard);
    }

    [Fact]
    public void ViewAndToolbarSettingsReachTheControl()
    {
        viewer.ZoomIn();
        viewer.ZoomIn();
        viewer.ZoomOut();
        viewer.Rotate();
        viewer.SetViewMode(2);
        viewer.SetBorderSize(3);
        viewer.ShowAnnotation(0);
        viewer.SetAnnotColor("FF0000");
        viewer.EnableCustomStyle(1, 0);
        viewer.SelectGraphType(4);
        viewer.ShowToolbar(0);
        viewer.EnableCopyText(0);
        viewer.AboutBox();

        // Two zoom-ins and one zoom-out give 1. One Rotate gives 90, and ShowAnnotation(0) turns
        // the flag false.
        Assert.Equal((1, 90, (short)2, (short)3, false, "FF0000"),
            (control.Zoom, control.Rotation, control.ViewMode, control.BorderSize, control.AnnotationsShown, control.AnnotColor));
        // Short flags become true when nonzero, so EnableCustomStyle(1, 0) gives (true, false).
        // AboutBox counts its calls, so one call gives 1.
        Assert.Equal((true, false, (short)4, false, false, 1),
            (control.CustomColor, control.CustomLineSize, control.GraphType, control.ToolbarShown, control.CopyTextEnabled, control.AboutBoxShown));
    }

    [Fact]
    public void CustomCommandOnlyForAShownAndEnabledCommand()
    {
        events.CustomCommand += command => heard.Add(command.ToString());
        // Command 1 is hidden and 2 is disabled. Command 3 is disabled and then enabled again,
        // which removes it from the disabled set, so only the click on 3 raises CustomCommand.
        viewer.ShowCommand(1, 0);
        viewer.EnableCommand(2, 0);
        viewer.EnableCommand(3, 0);
        viewer.EnableCommand(3, 1);

        foreach (short command in new short[] { 1, 2, 3 })
            control.ClickCommand(command);
        Assert.Equal(new[] { "3" }, heard);
    }

    [Fact]
    public void ProviderDropsOnlyTheRemovedHandler()
    {
        // The handler is kept in a variable so that the removal passes an equal delegate, which
        // the provider needs to find its sink.
        _DDocViewerEvents_DocumentLoadedEventHandler first = () => heard.Add("first");
        events.Initializated += () => heard.Add("initialized");
        events.DocumentLoaded += first;
        events.DocumentLoaded += () => heard.Add("second");

        // Removing first unadvises only its own sink. Loading then reaches only the second
        // handler, and "initialized" is expected just once even though each add advises a sink.
        events.DocumentLoaded -= first;
        viewer.OpenDocument(path, 0, "");
        Assert.Equal(new[] { "initialized", "second" }, heard);
    }
}
