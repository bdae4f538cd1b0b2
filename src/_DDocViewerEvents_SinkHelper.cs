/*
 * Receives viewer events through the _DDocViewerEvents interface and passes each one to a matching
 * delegate held in a public field. Each event method checks its own delegate and calls it with the
 * same arguments, so an event whose delegate is null is dropped without error. The internal
 * constructor sets every delegate to null and the cookie to zero; because the fields are public,
 * handlers are attached by assigning them from outside.
 */
using System.Runtime.InteropServices;

namespace DocViewerLib;

/// <summary>
/// With ClassInterfaceType.None no class interface is generated, so COM callers reach this object
/// only through the event interface it implements; FHidden marks the type as hidden in the type
/// library.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _DDocViewerEvents_SinkHelper : _DDocViewerEvents
{
    /// <summary>
    /// There is one delegate per event method, and each holds either null or a handler; a combined
    /// delegate would run all of its handlers in order.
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
    /// <summary>
    /// Set to zero by the constructor and never read in this class, so any use of it lies outside
    /// this type.
    /// </summary>
    public int m_dwCookie;
    /// <summary>
    /// If the handler throws, the exception propagates out of this method to whoever raised the
    /// event.
    /// </summary>
    public void DocumentLoaded()
    {
        if (m_DocumentLoadedDelegate != null)
        {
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

    /// <summary>
    /// The page number arrives as a short, so it ranges from -32768 to 32767; the annotation id and
    /// data strings are passed on unchanged, null included.
    /// </summary>
    public void AnnotCreated(short pageNumber, string annotId, string data)
    {
        if (m_AnnotCreatedDelegate != null)
        {
            m_AnnotCreatedDelegate(pageNumber, annotId, data);
        }
    }

    public void AnnotRemoved(short pageNumber, string annotId)
    {
        if (m_AnnotRemovedDelegate != null)
        {
            m_AnnotRemovedDelegate(pageNumber, annotId);
        }
    }

    public void AnnotUpdated(short pageNumber, string annotId, string oldData, string newData)
    {
        if (m_AnnotUpdatedDelegate != null)
        {
            m_AnnotUpdatedDelegate(pageNumber, annotId, oldData, newData);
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

    /// <summary>
    /// The progress pair is forwarded unchanged, so current 3 and count 10 reach the handler as 3
    /// and 10, and any percentage is left to the handler.
    /// </summary>
    public void PrintProcess(short current, short count)
    {
        if (m_PrintProcessDelegate != null)
        {
            m_PrintProcessDelegate(current, count);
        }
    }

    public void PrintError(string error)
    {
        if (m_PrintErrorDelegate != null)
        {
            m_PrintErrorDelegate(error);
        }
    }

    public void Initializated()
    {
        if (m_InitializatedDelegate != null)
        {
            m_InitializatedDelegate();
        }
    }

    /// <summary>
    /// The handler gets both the previous and the new page number, so it can tell the direction of
    /// movement, for example 4 to 5.
    /// </summary>
    public void PageChanged(short oldNumber, short newNumber)
    {
        if (m_PageChangedDelegate != null)
        {
            m_PageChangedDelegate(oldNumber, newNumber);
        }
    }

    public void CustomCommand(short nCommand)
    {
        if (m_CustomCommandDelegate != null)
        {
            m_CustomCommandDelegate(nCommand);
        }
    }

    /// <summary>
    /// Being internal, the constructor can only be called from within this assembly, and every
    /// event is ignored until a delegate is assigned.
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
