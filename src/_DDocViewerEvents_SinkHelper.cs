using System.Runtime.InteropServices;

namespace DocViewerLib;

/// <summary>
/// With ClassInterfaceType.None, COM clients see only the _DDocViewerEvents interface, so the
/// viewer can call back only through the methods declared there.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _DDocViewerEvents_SinkHelper : _DDocViewerEvents
{
    /// <summary>
    /// A null field means no handler is registered, and the matching event is ignored.
    /// </summary>
    public _DDocViewerEvents_DocumentLoadedEventHandler m_DocumentLoadedDelegate;
    public _DDocViewerEvents_DocumentClosedEventHandler m_DocumentClosedDelegate;
    public _DDocViewerEvents_AnnotCreatedEventHandler m_AnnotCreatedDelegate;
    public _DDocViewerEvents_AnnotRemovedEventHandler m_AnnotRemovedDelegate;
    public _DDocViewerEvents_AnnotUpdatedEventHandler m_AnnotUpdatedDelegate;
    public _DDocViewerEvents_PrintBeginEventHandler m_PrintBeginDelegate;
    public _DDocViewerEvents_PrintEndEventHandler m_PrintEndDelegate;
    public _DDocViewerEvents_PrintProcessEventHandler m_PrintProcessDelegate;
    public _DDocViewerEvents_PrintErrorEventHandler m_PrintErrorDelegate;
    public _DDocViewerEvents_InitializatedEventHandler m_InitializatedDelegate;
    public _DDocViewerEvents_PageChangedEventHandler m_PageChangedDelegate;
    public _DDocViewerEvents_CustomCommandEventHandler m_CustomCommandDelegate;
    public int m_dwCookie;
    public void DocumentLoaded()
    {
        // Without this check, an unhandled event would throw NullReferenceException, which interop
        // returns to the viewer as a failure HRESULT. The same guard is repeated in every method
        // below.
        if (m_DocumentLoadedDelegate != null)
        {
            // If one handler in a combined delegate throws, later handlers do not run and the
            // exception goes back to the viewer as an HRESULT.
            m_DocumentLoadedDelegate();
        }
    }

    public void DocumentClosed()
    {
        if (m_DocumentClosedDelegate != null)
        {
            m_DocumentClosedDelegate();
        }
    }

    public void AnnotCreated(short a, string b, string c)
    {
        if (m_AnnotCreatedDelegate != null)
        {
            m_AnnotCreatedDelegate(a, b, c);
        }
    }

    public void AnnotRemoved(short a, string b)
    {
        if (m_AnnotRemovedDelegate != null)
        {
            m_AnnotRemovedDelegate(a, b);
        }
    }

    public void AnnotUpdated(short a, string b, string c, string d)
    {
        if (m_AnnotUpdatedDelegate != null)
        {
            m_AnnotUpdatedDelegate(a, b, c, d);
        }
    }

    public void PrintBegin()
    {
        if (m_PrintBeginDelegate != null)
        {
            m_PrintBeginDelegate();
        }
    }

    public void PrintEnd()
    {
        if (m_PrintEndDelegate != null)
        {
            m_PrintEndDelegate();
        }
    }

    public void PrintProcess(short a, short b)
    {
        if (m_PrintProcessDelegate != null)
        {
            m_PrintProcessDelegate(a, b);
        }
    }

    public void PrintError(string a)
    {
        if (m_PrintErrorDelegate != null)
        {
            m_PrintErrorDelegate(a);
        }
    }

    public void Initializated()
    {
        if (m_InitializatedDelegate != null)
        {
            m_InitializatedDelegate();
        }
    }

    public void PageChanged(short a, short b)
    {
        if (m_PageChangedDelegate != null)
        {
            m_PageChangedDelegate(a, b);
        }
    }

    public void CustomCommand(short a)
    {
        if (m_CustomCommandDelegate != null)
        {
            m_CustomCommandDelegate(a);
        }
    }

    /// <summary>
    /// Being internal, only code in this assembly can create a sink.
    /// </summary>
    internal _DDocViewerEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_DocumentLoadedDelegate = null;
        m_DocumentClosedDelegate = null;
        m_AnnotCreatedDelegate = null;
        m_AnnotRemovedDelegate = null;
        m_AnnotUpdatedDelegate = null;
        m_PrintBeginDelegate = null;
        m_PrintEndDelegate = null;
        m_PrintProcessDelegate = null;
        m_PrintErrorDelegate = null;
        m_InitializatedDelegate = null;
        m_PageChangedDelegate = null;
        m_CustomCommandDelegate = null;
    }
}
