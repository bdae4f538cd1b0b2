// Stand-in for the native viewer control (COM class E160E582-2F96-43BA-B224-E8E75D1B7D8E), which
// can't be had here. It is a plain document model with no renderer: a document is a text file whose
// pages are split at form-feed characters. It also stands in for two parts of the Windows runtime
// that Mono lacks: activation by class id (Activate) and the binding of [ComEventInterface] events
// (BindEvents).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DocViewerLib.Stubs;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
public class DocViewerControl : _DDocViewer, IConnectionPointContainer, IConnectionPoint
{
    private readonly Dictionary<int, _DDocViewerEvents> sinks = new();
    private int nextCookie = 1;
    private string[] pages;
    private Dictionary<string, string>[] annots;
    private short currentPage;
    private bool printCanceled;

    public int Zoom { get; private set; }
    public int Rotation { get; private set; }
    public short ViewMode { get; private set; }
    public short BorderSize { get; private set; }
    public bool AnnotationsShown { get; private set; } = true;
    public string AnnotColor { get; private set; }
    public bool CustomColor { get; private set; }
    public bool CustomLineSize { get; private set; }
    public short GraphType { get; private set; }
    public bool ToolbarShown { get; private set; } = true;
    public bool CopyTextEnabled { get; private set; } = true;
    public int AboutBoxShown { get; private set; }
    public HashSet<short> HiddenCommands { get; } = new();
    public HashSet<short> DisabledCommands { get; } = new();

    /// <summary>
    /// Stands in for activation by class id (new DocViewer()), which fails under Mono because
    /// ole32.dll is missing: the wrapper's calls all reach the new control.
    /// </summary>
    public static DocViewerClass Activate(out DocViewerControl control)
    {
        control = new DocViewerControl();
        return (DocViewerClass)Marshal.GetTypedObjectForIUnknown(Marshal.GetIUnknownForObject(control), typeof(DocViewerClass));
    }

    /// <summary>
    /// Stands in for the runtime's binding of [ComEventInterface] events, which aborts Mono: creates
    /// the provider that the attribute names, with the viewer, as the runtime would.
    /// </summary>
    public static _DDocViewerEvents_Event BindEvents(DocViewerClass viewer)
    {
        var provider = typeof(_DDocViewerEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
        return (_DDocViewerEvents_Event)Activator.CreateInstance(provider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { viewer }, null);
    }

    /// <summary>
    /// Stands in for a user's click on a toolbar command.
    /// </summary>
    public void ClickCommand(short nCommand)
    {
        if (!HiddenCommands.Contains(nCommand) && !DisabledCommands.Contains(nCommand))
            Raise(s => s.CustomCommand(nCommand));
    }

    public int OpenDocument(string strFilePath, short nType, string strAnnotations)
    {
        string text;
        try
        {
            text = File.ReadAllText(strFilePath);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException or NotSupportedException)
        {
            return -1;
        }
        pages = text.Split('\f');
        annots = pages.Select(_ => new Dictionary<string, string>()).ToArray();
        currentPage = 1;
        if (!string.IsNullOrEmpty(strAnnotations) && short.TryParse(strAnnotations.Split('&')[0], out short page))
            LoadPageAnnots(page, strAnnotations);
        Raise(s => s.DocumentLoaded());
        return 0;
    }

    public void CloseDocument()
    {
        pages = null;
        annots = null;
        currentPage = 0;
        Raise(s => s.DocumentClosed());
    }

    public int GetPageCount() => pages?.Length ?? 0;

    public short GetCurrentPageNo() => currentPage;

    public string GetPageContent(short pageno) => InRange(pageno) ? pages[pageno - 1] : "";

    public int GotoPage(short pageno)
    {
        if (!InRange(pageno))
            return -1;
        short old = currentPage;
        currentPage = pageno;
        Raise(s => s.PageChanged(old, pageno));
        return 0;
    }

    public int CreateAnnotation(short pageNumber, string strData)
    {
        var page = Annots(pageNumber);
        if (page == null)
            return -1;
        string id = Guid.NewGuid().ToString("N");
        page[id] = strData;
        Raise(s => s.AnnotCreated(pageNumber, id, strData));
        return 0;
    }

    public int UpdateAnnotation(short pageNumber, string strAnnotId, string strData)
    {
        var page = Annots(pageNumber);
        if (page == null || !page.TryGetValue(strAnnotId, out string old))
            return -1;
        page[strAnnotId] = strData;
        Raise(s => s.AnnotUpdated(pageNumber, strAnnotId, old, strData));
        return 0;
    }

    public int RemoveAnnnotation(short pageNumber, string strAnnotId)
    {
        var page = Annots(pageNumber);
        if (page == null || !page.Remove(strAnnotId))
            return -1;
        Raise(s => s.AnnotRemoved(pageNumber, strAnnotId));
        return 0;
    }

    public string GetAnnotData(short pageNumber, string strAnnotId) =>
        Annots(pageNumber) is { } page && page.TryGetValue(strAnnotId, out string data) ? data : "";

    public int ClearPageAnnot(short pageNumber)
    {
        var page = Annots(pageNumber);
        if (page == null)
            return -1;
        page.Clear();
        return 0;
    }

    /// <summary>
    /// The page number, then id=data for each annotation, joined by '&amp;', ids and data escaped.
    /// </summary>
    public string Serialize(short pageno)
    {
        var page = Annots(pageno);
        if (page == null)
            return "";
        var items = page.Select(a => Uri.EscapeDataString(a.Key) + "=" + Uri.EscapeDataString(a.Value));
        return string.Join("&", new[] { pageno.ToString() }.Concat(items));
    }

    public int LoadPageAnnots(short pageNumber, string strData)
    {
        var page = Annots(pageNumber);
        if (page == null)
            return -1;
        foreach (string item in strData.Split('&').Skip(1))
        {
            int eq = item.IndexOf('=');
            if (eq < 0)
                return -1;
            page[Uri.UnescapeDataString(item.Substring(0, eq))] = Uri.UnescapeDataString(item.Substring(eq + 1));
        }
        return 0;
    }

    public void PrintDocument(short bOrigin)
    {
        if (pages == null)
        {
            Raise(s => s.PrintError("No document is open."));
            return;
        }
        printCanceled = false;
        Raise(s => s.PrintBegin());
        short count = (short)pages.Length;
        for (short i = 1; i <= count && !printCanceled; i++)
            Raise(s => s.PrintProcess(i, count));
        Raise(s => s.PrintEnd());
    }

    public void CancelPrint() => printCanceled = true;

    public void ZoomIn() => Zoom++;

    public void ZoomOut() => Zoom--;

    public void Rotate() => Rotation = (Rotation + 90) % 360;

    public int SetViewMode(short nMode)
    {
        ViewMode = nMode;
        return 0;
    }

    public void SetBorderSize(short nSize) => BorderSize = nSize;

    public void ShowAnnotation(short bShow) => AnnotationsShown = bShow != 0;

    public void SetAnnotColor(string rgbColor) => AnnotColor = rgbColor;

    public void EnableCustomStyle(short bCustomColor, short bCustomLineSize)
    {
        CustomColor = bCustomColor != 0;
        CustomLineSize = bCustomLineSize != 0;
    }

    public int SelectGraphType(short nType)
    {
        GraphType = nType;
        return 0;
    }

    public void ShowToolbar(short bVisible) => ToolbarShown = bVisible != 0;

    public void ShowCommand(short nCommand, short bVisible) => Mark(HiddenCommands, nCommand, bVisible == 0);

    public void EnableCommand(short nCommandID, short bEnable) => Mark(DisabledCommands, nCommandID, bEnable == 0);

    public int EnableCopyText(short bEnable)
    {
        CopyTextEnabled = bEnable != 0;
        return 0;
    }

    public void AboutBox() => AboutBoxShown++;

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
        if (riid != typeof(_DDocViewerEvents).GUID)
            throw new COMException("No connection point for this interface.", unchecked((int)0x80040200));
        ppCP = this;
    }

    /// <summary>
    /// The control is ready as soon as it exists, so each sink hears Initializated when advised.
    /// </summary>
    public void Advise(object pUnkSink, out int pdwCookie)
    {
        var sink = (_DDocViewerEvents)pUnkSink;
        pdwCookie = nextCookie++;
        sinks.Add(pdwCookie, sink);
        sink.Initializated();
    }

    public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);

    /// <summary>
    /// This method and the three below throw NotSupportedException in this stub, whereas a COM
    /// connection point returns the enumerator, interface id or container asked for. Only
    /// FindConnectionPoint, Advise and Unadvise work here.
    /// </summary>
    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

    public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();

    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();

    public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();

    private bool InRange(short page) => pages != null && page >= 1 && page <= pages.Length;

    private Dictionary<string, string> Annots(short page) => InRange(page) ? annots[page - 1] : null;

    private static void Mark(HashSet<short> set, short command, bool marked)
    {
        if (marked)
            set.Add(command);
        else
            set.Remove(command);
    }

    private void Raise(Action<_DDocViewerEvents> raise)
    {
        foreach (var sink in sinks.Values.ToList())
            raise(sink);
    }
}
